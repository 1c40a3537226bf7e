/*
 * Callback told when an asynchronous player command is answered; Bidding implements it.
 */
namespace ClassicardLib.Server.Model.Async
{
	public interface IAsyncCommandSender
	{
		void OnCommandCompleted(IAsyncCommand cmd);
	}
}
