namespace ClassicardLib.Server.Model.Async
{
	public interface IAsyncCommand
	{
		// Used to avoid mixups with outdated results, where the player has selected a new card
		// but network traffic still delivers the original result which is then outdated.
		int CommandVersion						{ get; set; }						
	}
}
