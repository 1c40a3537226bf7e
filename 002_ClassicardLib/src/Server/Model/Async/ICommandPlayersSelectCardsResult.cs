/*
 * Card answers from several players, read by index from 0 up to Count.
 */
namespace ClassicardLib.Server.Model.Async
{
	public interface ICommandPlayersSelectCardsResult
	{
		int Count									{ get; }
		ICommandPlayerSelectCardsResult GetResult(int idx);
	}
}
