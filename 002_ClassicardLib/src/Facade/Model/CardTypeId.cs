namespace ClassicardLib.Facade.Model
{
	/// <summary>
	/// The rank of a card: the Ace is 1, the numbers are their own value, Jack to King are 11 to
	/// 13 and the Joker is 14. Rules that rank the Ace high give it a higher value, not another id.
	/// </summary>
	public enum CardTypeId
	{
		Undefined = 0,
		Ace = 1,
		Two,
		Three,
		Four,
		Five,
		Six,
		Seven,
		Eight,
		Nine,
		Ten,
		Jack,
		Queen,
		King,
		Joker
	}
}
