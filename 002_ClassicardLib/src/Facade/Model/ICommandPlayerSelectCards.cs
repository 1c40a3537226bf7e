namespace ClassicardLib.Facade.Model
{
	public interface ICommandPlayerSelectCards : ICommand
	{
		IPlayer Player								{ get; }				// Note: this may change at runtime because Player-objects may change due to online disconnects (if a player reconnects). See also: GetPlayerIndexById
		int MinCards								{ get; }
		int MaxCards								{ get; }
		bool AllowPass								{ get; }
		CardSelectReason Reason						{ get; }
		CardTarget Target							{ get; }
		void Pass();
		void SelectCards(int[] cardIds);			// The ids of the chosen cards
	}
}
