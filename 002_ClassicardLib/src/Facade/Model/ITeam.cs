/*
 * A team: its id, members, membership test by player id, partner lookup, configuration id, bid
 * sharing and a Tag slot.
 */
using Libs.Util.Container;

namespace ClassicardLib.Facade.Model
{
	public interface ITeam
	{
		byte Id										{ get; }
		IConstArray<IPlayer> Members				{ get; }
		bool IsMember(int playerId);
		IPlayer GetPartner(IPlayer player);
		int ConfigurationId							{ get; }		// See: TeamMgr.GetConfigId
		BidSharing BidSharing						{ get; }
		object Tag									{ get; set; }
	}
}
