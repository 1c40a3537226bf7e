/*
 * Runs an asynchronous command for a sender and marks commands completed.
 */
namespace ClassicardLib.Server.Model.Async
{
	public interface IAyncManager
	{
		void Execute(IAsyncCommand cmd, IAsyncCommandSender sender);
		void Completed(IAsyncCommand cmd);
	}
}
