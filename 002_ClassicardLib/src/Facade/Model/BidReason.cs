namespace ClassicardLib.Facade.Model
{
	public enum BidReason
	{
		Blind = 0,					// Hand is unknown --> Additional Mindestgebot
		Normal,						// Hand is known
		SelectTrump,				// Bid only trump
		MakeAChoice					// User is allowed to pa
	}
}
