namespace ClassicardLib.Facade.Model
{
	public interface ICommand
	{
		int CommandVersion							{ get; }				// Every command has a version number, input from server will be discarded when the version id is incorrect
		int PlayerId								{ get; }
		bool IsAnswered								{ get; }
		bool IsLocked								{ get; }				// Used to prevent player from changing his selection while the server already started to evaluate the command
		bool AskAI									{ get; }
		bool SYS_HasBeenAskedBefore					{ get; }
		void SYS_AskAI();
	}
}
