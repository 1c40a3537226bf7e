/*
 * A suit answer: the player and the chosen suit.
 */
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model.Async
{
	public interface ICommandPlayerSelectSuiteResult
	{
		IPlayerEx PlayerEx							{ get; }
		CardSuite Suite								{ get; }
	}
}
