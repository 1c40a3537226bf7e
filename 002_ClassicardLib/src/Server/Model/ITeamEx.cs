/*
 * A server-side team with writable bid sharing and its members as IPlayerEx.
 */
using Libs.Util.Container;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model
{
	public interface ITeamEx : ITeam
	{
		new BidSharing BidSharingEx					{ get; set; }

		IConstArray<IPlayerEx> MembersEx			{ get; }
	}
}
