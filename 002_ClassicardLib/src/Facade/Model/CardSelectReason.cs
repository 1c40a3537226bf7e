namespace ClassicardLib.Facade.Model
{
	public enum CardSelectReason
	{
		Pass = 0,				// Pass cards from you hand
		Play,					// Select a card for the trick
		Discard					// Discard card(s)
	}
}
