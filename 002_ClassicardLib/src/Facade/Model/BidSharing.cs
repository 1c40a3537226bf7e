/*
 * Whether bids count per player or are shared by the team.
 */
namespace ClassicardLib.Facade.Model
{
	public enum BidSharing
	{
		Individual = 0,
		Team
	}
}
