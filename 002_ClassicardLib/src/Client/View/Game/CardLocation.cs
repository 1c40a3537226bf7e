namespace ClassicardLib.Client.View.Game
{
	// Note: ViewGame.cs uses following ordering
	public enum CardLocation
	{
		Bottom = 0,
		Left,
		Top,
		Right
	}
}
