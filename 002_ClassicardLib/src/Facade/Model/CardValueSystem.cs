namespace ClassicardLib.Facade.Model
{
	/// <summary>
	/// Whether the Ace ranks below the Two or above the King.
	/// </summary>
	public enum CardValueSystem
	{
		ACE_LOWEST = 0,
		ACE_HIGHEST
	}
}
