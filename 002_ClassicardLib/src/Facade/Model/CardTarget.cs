/*
 * Where selected cards go: deck, pile, a seat, a pass direction or none.
 */
namespace ClassicardLib.Facade.Model
{
	public enum CardTarget
	{
		Deck = 0,
		Pile,
		Player1,
		Player2,
		Player3,
		Player4,
		PassLeft,
		PassRight,
		PassAcross,
		Unknown,
		None
	}
}
