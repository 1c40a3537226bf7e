namespace ClassicardLib.Facade.Model
{
	public interface ICommandPlayerSelectCards : ICommand
	{
		IPlayer Player								{ get; }				// Note: this may change at runtime because Player-objects may change due to online disconnects (if a player reconnects). See also: GetPlayerIndexById
		int MinCards								{ get; }
		int MaxCards								{ get; }
		bool AllowPass								{ get; }
		void Pass();
	}
}
