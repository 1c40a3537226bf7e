namespace ClassicardLib.Facade.Model
{
	// Basic notes:
	// - Communicates with the client side and the server side lobby classes
	//
	// In this interface the client can communicate with the ServerLobby.
	// The client uses these functions to communicate with the server lobby
	// e.g., via RPC.
	public interface IGameLobby
	{
		void SelectSeat(byte fromConnId, int toPlayerIdx);
		void KickPlayer(byte kickPlayerConnId);
		void StartGame();
		void ContinueGame();
		void ContinueToLobby();

		object Tag { get; set; }
	}


}
