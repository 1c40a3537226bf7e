/*
 * A card selection answer: the player, whether they passed, and the server-side cards chosen.
 */
using ClassicardLib.Facade.Model;
using Libs.Util.Container;


namespace ClassicardLib.Server.Model.Async
{
	public interface ICommandPlayerSelectCardsResult
	{
		bool PlayerPassed							{ get; }
		IPlayerEx PlayerEx							{ get; }
		IConstArray<ICardEx> CardsEx				{ get; }
	}
}
