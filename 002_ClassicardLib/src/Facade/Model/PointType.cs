namespace ClassicardLib.Facade.Model
{
	/// <summary>
	/// The point counters each player keeps.
	/// </summary>
	public enum PointType
	{
		Round = 0,					// The running total of the match so far
		Turn,						// Points of the current round
		Match,						// Matches (or games) won
		Sandbags,					// Overtricks collected (Spades)
		Reserved1,
		Reserved2,
		Reserved3,
		Reserved4,
		Reserved5
	}

	/// <summary>
	/// Whose points a display shows: the team's and/or the player's running total.
	/// </summary>
	[System.Flags]
	public enum PointTypeBitField
	{
		None = 0,
		Team = 1,
		Round = 2
	}
}
