using Libs.Util.Container;

namespace ClassicardLib.Facade.Model
{
	public interface ICommandPlayerSelectBid : ICommand
	{
		IPlayer Player								{ get; }
		BidReason Reason							{ get; }
		IConstArray<BidType> PossibleBids			{ get; }				// The bids the player may choose from
		void SelectBid(BidType bid);
	}
}
