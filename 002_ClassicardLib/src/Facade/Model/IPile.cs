namespace ClassicardLib.Facade.Model
{
	public interface IPile
	{
		ICardList Cards								{ get; }			// Cards in Pile. Last card added is as first in the list.

		event DOnCardFromPlayer OnCardToPileFromPlayer;

		object Tag									{ get; set; }
	}
}
