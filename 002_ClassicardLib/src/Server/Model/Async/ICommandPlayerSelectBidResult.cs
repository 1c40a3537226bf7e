/*
 * A bid answer: the bidding player and the chosen bid, as Bidding reads it.
 */
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model.Async
{
	public interface ICommandPlayerSelectBidResult
	{
		IPlayerEx PlayerEx							{ get; }
		BidType Bid									{ get; }
	}
}
