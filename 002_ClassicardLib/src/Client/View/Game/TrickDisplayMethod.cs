/*
 * Ways to show tricks; BidAndTricks is another name for Circle (0).
 */
namespace ClassicardLib.Client.View.Game
{
	public enum TrickDisplayMethod
	{
		Circle = 0,
		Score,
		Hide,
		BidAndTricks = Circle
	}
}
