using Libs.Util.Container;

namespace ClassicardLib.Facade.Model
{
	public interface ICommandPlayerSelectBid : ICommand
	{
		IPlayer Player								{ get; }
		BidReason Reason							{ get; }
		IConstArray<BidType> PossibleBids			{ get; }
		void SelectBid(BidType bid);
	}
}
