namespace Libs.Net
{
	/// <summary>
	/// How the network library is set up for this game.
	/// </summary>
	public static class Config
	{
		/// <summary>
		/// Every game, single player too, runs in an XNA network session: a Local one when no one
		/// else joins.
		/// </summary>
		public static bool UseXNANetworking
		{
			get { return true; }
		}
	}
}
