namespace ClassicardLib.Facade.Model
{
	public enum PlayerState
	{
		WaitingForDeal = 0,			// Before the cards of a round are dealt
		Playing,					// Takes part in the round
		Abstaining,					// Sits the round out, e.g. after passing
		GameOver					// Knocked out of the match
	}
}
