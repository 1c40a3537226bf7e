namespace ClassicardLib.Facade.Model
{
	public interface ICommandPlayerSelectBid : ICommand
	{
		IPlayer Player								{ get; }
		BidReason Reason							{ get; }
	}
}
