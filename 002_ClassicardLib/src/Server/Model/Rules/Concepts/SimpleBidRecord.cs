using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model.Rules.Concepts
{
	/// <summary>
	/// One answer of a simple bidding round: who bid, and what.
	/// </summary>
	public struct SimpleBidRecord
	{
		public int PlayerIdx;
		public BidType Bid;

		public SimpleBidRecord(int playerIdx, BidType bid)
		{
			PlayerIdx = playerIdx;
			Bid = bid;
		}
	}

	public static class SimpleBidValues
	{
		/// <summary>
		/// How many different bids there are: every BidType.
		/// </summary>
		public const int NumValues = (int)BidType.Diamonds + 1;
	}
}
