/*
 * A server-side deck exposing its card lists with show and grouping policies.
 */
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model
{
	public interface IDeckEx : IDeck
	{
		ICardListEx CardsEx							{ get; }
		PreferedLocation PreferedLocationEx			{ get; }

		ICardListEx AllCardsEx						{ get; }
	}
}
