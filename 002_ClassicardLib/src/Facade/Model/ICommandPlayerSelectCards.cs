namespace ClassicardLib.Facade.Model
{
	public interface ICommandPlayerSelectCards : ICommand
	{
		IPlayer Player								{ get; }				// Note: this may change at runtime because Player-objects may change due to online disconnects (if a player reconnects). See also: GetPlayerIndexById
		CardSelectReason Reason						{ get; }
		int MinCards								{ get; }
		int MaxCards								{ get; }
		bool AllowPass								{ get; }
		CardTarget Target							{ get; }
		void Pass();
		void SelectCards(int[] cardIds);			// The ids (ICard.Id) of the chosen cards in the player's hand
	}
}
