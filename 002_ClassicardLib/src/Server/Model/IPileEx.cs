/*
 * A server-side pile whose cards come as a policy-carrying ICardListEx.
 */
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model
{
	public interface IPileEx : IPile
	{
		ICardListEx CardsEx							{ get; }
	}
}
