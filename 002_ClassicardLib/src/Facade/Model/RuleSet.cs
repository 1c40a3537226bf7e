namespace ClassicardLib.Facade.Model
{
	/// <summary>
	/// The card games, in the order the statistics and awards tables keep them.
	/// </summary>
	public enum RuleSet
	{
		UNDEFINED = 0,
		Euchre,
		Hearts,
		OhHell,
		Spades,
		KnockoutWhist,
		RomanianWhist
	}
}
