using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.GamerServices;
using LibsUi = Libs.UI;
using LibsNet = Libs.Net;
using LibsNetShadow = Libs.Net.Shadow;
using ClassicardLib.Server.Net;
using ClassicardLib.Client.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.View.Game
{
	// The client part of the networked, server-authorative, 
	// multiplayer world.
	public class ViewGame : Libs.UI.Legacy.Game.ViewGameBase<GameBaseServices>
	{
		// Set by its initialiser: the base constructor already hands it to the net client.
		ShadowClassFactory m_shadowClassFactory = new ShadowClassFactory();
		ServerConfig m_serverConfig;
		GameTestConfig m_testConfig;

		/// <summary>
		/// Hosts a game: creates the session of config, then runs the server of serverConfig in
		/// it, with this player's client beside it. testConfig is null except for test runs.
		/// </summary>
		public ViewGame(GameBaseServices baseServices, Libs.UI.Legacy.Dialogs.NetSessionConfig config, ServerConfig serverConfig, GameTestConfig testConfig)
			: base(baseServices, config)
		{
			m_serverConfig = serverConfig;
			m_testConfig = testConfig;
		}

		/// <summary>
		/// Joins the game of a session found or joined by invitation; its host runs the server.
		/// </summary>
		public ViewGame(GameBaseServices baseServices, PlayerIndex playerIdx, NetworkSession session)
			: base(baseServices, playerIdx, session)
		{
		}

		protected override LibsNetShadow.IShadowRegistry ShadowRegistry					{ get { return m_shadowClassFactory; } }
		protected override LibsNetShadow.IShadowClassFactory ShadowClassFactory			{ get { return m_shadowClassFactory; } }
		protected override LibsNetShadow.IShadowProxyRegistry ShadowProxyRegistry		{ get { return m_shadowClassFactory; } }
		protected override int MainObjectId												{ get { return 9; } }
		protected override LibsNet.IServer NewServerObject()							{ return new TheServer(m_serverConfig); }

		/// <summary>
		/// The hosted session tells the model version, the card game and its house rules variant.
		/// </summary>
		protected override NetworkSessionProperties SessionProperties
		{
			get
			{
				GameSessionProperties properties = new GameSessionProperties();
				properties.RuleSet = m_serverConfig.InitialRuleSet.RuleSet;
				properties.RuleSetVariantId = m_serverConfig.InitialRuleSet.HouseRules.VariantId;
				return properties.SessionProperties;
			}
		}

		protected override Libs.UI.Legacy.IView NewGameView()
		{
			return new VirtualViewGame(m_baseServices, NetClient, new ViewGameSimpleEx(m_baseServices, NetClient, PlayerIdx, m_testConfig));
		}
	}
}
