/*
 * Deck proxy type that adds no members of its own to ProxyBase.
 */
using Libs.Net.Shadow;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Client.Model.Proxy
{
	public class DeckProxy : ProxyBase
	{
	}
}
