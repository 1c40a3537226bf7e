/*
 * Proxy for the game lobby, with only an empty constructor.
 */
using Libs.Net;
using Libs.Net.Concepts.Shared;
using Libs.Util;

namespace ClassicardLib.Server.Model
{
	public class GameLobbyProxy : Libs.Net.Shadow.ProxyBase
	{
		public GameLobbyProxy() { }
	}
}
