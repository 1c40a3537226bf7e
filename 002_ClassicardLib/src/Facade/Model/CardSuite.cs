/*
 * Card suits: the four suits 0 to 3, then Joker, Unknown and Invalid.
 */
namespace ClassicardLib.Facade.Model
{
	public enum CardSuite
	{
		Spades = 0,
		Hearts,
		Clubs,
		Diamonds,
		Joker,
		Unknown,
		Invalid
	}
}
