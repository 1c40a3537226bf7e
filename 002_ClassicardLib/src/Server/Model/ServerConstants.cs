namespace ClassicardLib.Server.Model
{
	/// <summary>
	/// Limits of the server's model.
	/// </summary>
	public static class ServerConstants
	{
		/// <summary>
		/// No more than eight players, as in the shared model.
		/// </summary>
		public const int MAX_PLAYERS = 8;

		/// <summary>
		/// The seats of a table: every rule set is played by four players.
		/// </summary>
		public const int NUM_PLAYERS = 4;
	}
}
