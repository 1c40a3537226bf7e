/*
 * Static helper for team bookkeeping; its one method writes a single team bid onto every member of
 * every team.
 */
using Libs.Util.Container;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model.Rules.Util
{
    public class TeamUtil
    {
        /// <summary>
        /// Every member is static, so an instance is never needed.
        /// </summary>
        public TeamUtil()
        {
        }

        /// <summary>
        /// Gives every member of every team the same team bid.
        /// </summary>
        public static void SetBid(IConstArray<ITeamEx> teams, BidType bid)
        {
            for (int i = 0; i < teams.Count; i++)
            {
                IConstArray<IPlayerEx> members = teams[i].MembersEx;
                for (int j = 0; j < members.Count; j++)
                {
                    // A team without members is skipped by the inner loop.
                    members[j].TeamBidEx = bid;
                }
            }
        }
    }
}
