/*
 * Which players form which teams: the template, the teams, a player's partner and a configuration
 * id.
 */
using Libs.Util.Container;

namespace ClassicardLib.Facade.Model
{
	// Provides the player <-> team registration
	public interface ITeamMgr
	{
		TeamTemplate TeamTemplate						{ get; }
		IConstArray<ITeam> Teams						{ get; }
		IPlayer GetPartner(IPlayer player);

		int ConfigurationId								{ get; }
		object Tag										{ get; set; }
	}
}
