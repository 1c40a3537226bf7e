/*
 * Pile proxy type that adds no members of its own to ProxyBase.
 */
using Libs.Net.Shadow;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.Model.Proxy
{
	public class PileProxy : ProxyBase
	{
	}
}
