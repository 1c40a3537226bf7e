/*
 * A pending command asking a player for a suit, answered through SelectSuite.
 */
namespace ClassicardLib.Facade.Model
{
	public interface ICommandPlayerSelectSuite : ICommand
	{
		IPlayer Player								{ get; }
		SuiteSelectReason Reason					{ get; }
		void SelectSuite(CardSuite suite);
	}
}
