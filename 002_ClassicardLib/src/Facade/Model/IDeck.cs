using Libs.Util.Container;

namespace ClassicardLib.Facade.Model
{
    public enum PreferedLocation
    {
        DontCare = 0,
        Center,
        Offscreen,
        Player1,
        Player2,
        Player3,
        Player4
    }

    public interface IDeck
	{
		// Note: if more than one deck, card id will be overlapping!
		ICardList Cards { get; }
		ICardList AllCards { get; }
		PreferedLocation PreferedLocation { get; }

		event DOnShuffle OnShuffle;
		event DOnDeal OnDeal;

		object Tag { get; set; }
	}
}
