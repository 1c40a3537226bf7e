namespace ClassicardLib.Facade.Model
{
	/// <summary>
	/// The places the score display has (Primary, Secondary, Score; Hide clears all three) and
	/// the point counters a place can show (Round, Cumulative, Match, Sandbags).
	/// </summary>
	public enum DisplayPointsType
	{
		Hide = 0,
		Primary,
		Secondary,
		Score,
		Round,
		Cumulative,
		Match,
		Sandbags
	}

	/// <summary>
	/// What a place of the score display shows.
	/// </summary>
	[System.Flags]
	public enum DisplayPointsHints
	{
		NONE = 0,
		WINS = 1,					// Matches won
		POINTS = 2,					// Points
		ROUND = 4,					// The points of the round
		SANDBAGS = 8,				// Overtricks collected
		TEAM = 16,					// The team's points rather than the player's
		NEGATIVE = 32				// Shown as negative numbers
	}

	/// <summary>
	/// How a rule set asks a place to show its points; Cleared shows nothing.
	/// </summary>
	[System.Flags]
	public enum PointsDisplayHints
	{
		Cleared = 0,
		Actual = 1,
		Cumulative = 2,
		Round = 4,
		MakeNegative = 8
	}
}
