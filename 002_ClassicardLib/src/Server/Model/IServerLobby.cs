namespace ClassicardLib.Server.Model
{
	// Note:
	// - This interface is used to communicate with the player's lobby
	//   objects of the server.
	// - Connection identifies the game connections
	public interface IServerLobby
	{
		// Lobby functions
		void SelectSeat(byte connId, byte fromPlayerConnId, int toPlayerIdx);
		void KickPlayer(byte connId, byte kickPlayerConnId);
		void StartGame();
		void ContinueGame();
		void ContinueToLobby();
	}
}
