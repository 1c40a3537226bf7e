/*
 * A server-side team registry that sets the team count, each player's team, the team template and
 * bid sharing.
 */
using Libs.Util.Container;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model
{
	// Provides the player <-> team registration
	public interface ITeamMgrEx : ITeamMgr
	{
		IConstArray<ITeamEx> TeamsEx				{ get; }
		void SetTeamCount(int numTeams);
		void SetPlayerTeam(int teamId, int playerId);
		void SetTeamTemplate(TeamTemplate type);
		void SetBidSharing(BidSharing sharing);
	}
}
