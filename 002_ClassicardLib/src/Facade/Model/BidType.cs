namespace ClassicardLib.Facade.Model
{
	/// <summary>
	/// A bid: the number of tricks (Zero to Thirteen, whose value is the count), or one of the
	/// special bids that follow them.
	/// </summary>
	public enum BidType
	{
		Zero = 0,
		One,
		Two,
		Three,
		Four,
		Five,
		Six,
		Seven,
		Eight,
		Nine,
		Ten,
		Eleven,
		Twelve,
		Thirteen,
		Nil,
		None,
		Pass,
		Accept,
		GoAlone,
		Chuck,
		ShowCards,
		Spades,
		Hearts,
		Clubs,
		Diamonds
	}
}
