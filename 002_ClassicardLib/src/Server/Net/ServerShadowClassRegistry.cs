using System;

using Libs.Net.Shadow;

using ClassicardLib.Shared.Model;
using ClassicardLib.Server.Model;
using ClassicardLib.Server.Model.Async;

namespace ClassicardLib.Server.Net
{
	/// <summary>
	/// The server's side of the shared class list: a server type has the class id of the listed
	/// base it derives from (ShadowClassIds), and the classes whose shadows call the server have a
	/// proxy that runs those calls on the server object.
	/// </summary>
	internal class ServerShadowClassRegistry : IShadowRegistry, IShadowProxyRegistry
	{
		ProxyBase[] m_proxies = new ProxyBase[ShadowClassIds.Count];

		public ServerShadowClassRegistry()
		{
			m_proxies[ShadowClassIds.Get(typeof(PlayerBase))]					= new PlayerProxy();
			m_proxies[ShadowClassIds.Get(typeof(GameLobbyBase))]				= new GameLobbyProxy();
			m_proxies[ShadowClassIds.Get(typeof(CommandPlayerSelectBidBase))]	= new CommandPlayerSelectBidProxy();
			m_proxies[ShadowClassIds.Get(typeof(CommandPlayerSelectCardsBase))]	= new CommandPlayerSelectCardsProxy();
			m_proxies[ShadowClassIds.Get(typeof(CommandPlayerSelectSuiteBase))]	= new CommandPlayerSelectSuiteProxy();
		}

		#region IShadowRegistry Members

		public int GetClassId(Type type)
		{
			return ShadowClassIds.Get(type);
		}

		#endregion

		#region IShadowProxyRegistry Members

		public ProxyBase GetProxy(int classId)
		{
			// Classes that take no calls from their shadows have no proxy.
			if (classId < 0 || classId >= m_proxies.Length)
			{
				return null;
			}

			return m_proxies[classId];
		}

		#endregion
	}
}
