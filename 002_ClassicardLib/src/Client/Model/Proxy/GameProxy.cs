/*
 * A ProxyBase subclass with only an empty public constructor; all its other members come from
 * ProxyBase.
 */
using Util = Libs.Util.Util;

using Libs.Net.Shadow;

using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;
using ClassicardLib.Client.Controller;
using ClassicardLib.Client.View.Game;
using ClassicardLib.Client.View;
using ClassicardLib.Client.Persistence;

namespace ClassicardLib.Client.Model.Proxy
{
	public class GameProxy : ProxyBase
	{
		public GameProxy()
		{
		}
	}
}
