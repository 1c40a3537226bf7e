namespace Libs.Net.Concepts.Facade
{
	/// <summary>
	/// Where a game stands: players gathering in the lobby, a match being played, or a match
	/// over and its scores shown.
	/// </summary>
	public enum GameState
	{
		Lobby,
		InMatch,
		MatchEnded
	}
}
