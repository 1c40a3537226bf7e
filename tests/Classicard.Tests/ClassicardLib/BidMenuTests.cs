using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;
using BeltaRo.Input;
using Classicard.Tests.LibsUILegacy;
using ClassicardLib.Client.Model;
using ClassicardLib.Client.Persistence;
using ClassicardLib.Client.View;
using ClassicardLib.Client.View.Game;
using ClassicardLib.Properties;
using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model;
using ClassicardLib.Server.Model.Async;
using ClassicardLib.Shared.Model;
using Libs.Storage;
using Libs.UI.Legacy;
using Libs.Util;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Xunit;

namespace Classicard.Tests.ClassicardLib
{
	/// <summary>
	/// The bid and trump menus over a single-player game (the menus as the table runs them: an
	/// Update and a Draw a frame, the pad's buttons), answering the local player's commands.
	/// </summary>
	public class BidMenuTests : IDisposable, IAsyncCommandSender
	{
		string m_dir = Path.Combine(Path.GetTempPath(), "classicard-bidmenu-" + Guid.NewGuid().ToString("N"));
		string m_oldStorageDir = Environment.GetEnvironmentVariable("XNA_STORAGE_DIR");
		string m_oldGamertag = Environment.GetEnvironmentVariable("XNA_GAMERTAG");
		GameBaseServices m_services;
		ViewMgr<GameBaseServices> m_viewMgr;
		TestViewGame m_game;
		MenuSelectBid m_bidMenu;
		MenuSelectSuite m_suiteMenu;
		CardSuite m_namedTrump = CardSuite.Invalid;

		public BidMenuTests()
		{
			StandIn.Reset();
			InputConfig.SYS_SetControllingPlayer(PlayerIndex.One);
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_dir);
			ContentManager content = new ContentManager(null, Path.Combine(AppContext.BaseDirectory, "Content", "LibsUILegacy"));
			// The game's own content (its menu fonts) beside the test textures.
			m_services = new GameBaseServices(StandIn.CreateDevice(1280, 720), new ContentManager(null, Path.Combine(AppContext.BaseDirectory, "Content")), null,
				new StorageMgr(new PersistenceRegistry(), "Saves", "", null), new GameServiceContainer(),
				new TestGameTextureManager(content), new GameSoundMgr(), new TestMenuConfig());
			m_viewMgr = new ViewMgr<GameBaseServices>(m_services);
		}

		public void Dispose()
		{
			m_viewMgr.CloseAll();
			InputConfig.SYS_ClearControllingPlayer();
			Config.SYS_DevMode = false;
			Environment.SetEnvironmentVariable("XNA_GAMERTAG", m_oldGamertag);
			StandIn.Reset();
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_oldStorageDir);
			if (Directory.Exists(m_dir))
				Directory.Delete(m_dir, true);
		}

		IList<string> Screen { get { return StandIn.ScreenText; } }

		IGame Client { get { return m_game.GameView != null ? m_game.GameView.DEBUG_MODEL : null; } }

		GameWorld Server { get { return (GameWorld)m_game.Server.GetShadowRoot(); } }

		/// <summary>
		/// Starts a game of the rule set and runs it until the client has the model, with the
		/// menus made for this client's player.
		/// </summary>
		void StartGame(RuleSet ruleSet)
		{
			m_game = new TestViewGame(m_services, new ServerConfig(ServerInfo.GetRuleSet(ruleSet), true));
			m_viewMgr.SecurePush(m_game);
			FramesUntil(() => Client != null);
			m_bidMenu = new MenuSelectBid(m_services, Client, m_game.Net.ConnId);
			m_suiteMenu = new MenuSelectSuite(m_services, Client, m_game.Net.ConnId);
		}

		/// <summary>
		/// A frame as Game1 runs it, the menus updated and drawn after the views.
		/// </summary>
		void Frame()
		{
			StandIn.BeginFrame();
			m_viewMgr.Update();
			m_bidMenu?.Update();
			m_suiteMenu?.Update();
			StandIn.BeginDraw();
			m_viewMgr.Draw();
			m_bidMenu?.Draw();
			m_suiteMenu?.Draw();
			StandIn.EndDraw();
		}

		void FramesUntil(Func<bool> condition)
		{
			for (int i = 0; i < 200000 && !condition(); i++)
				Frame();
			Assert.True(condition(), "The game did not get there");
		}

		/// <summary>
		/// Presses and releases the button on both menus, as the table passes it on.
		/// </summary>
		void Press(VirtualButtons btn)
		{
			Assert.True(m_bidMenu.OnButtonStatusChanged(btn, true) | m_suiteMenu.OnButtonStatusChanged(btn, true));
			m_bidMenu.OnButtonStatusChanged(btn, false);
			m_suiteMenu.OnButtonStatusChanged(btn, false);
			Frame();
		}

		/// <summary>
		/// Plays the pad lines, then two seconds for the views to change.
		/// </summary>
		void Play(params string[] lines)
		{
			StandIn.Input(lines);
			while (StandIn.InputPending)
				Frame();
			for (int i = 0; i < 120; i++)
				Frame();
		}

		IPlayerEx LocalPlayer()
		{
			for (int i = 0; i < Server.PlayerListEx.Count; i++)
			{
				if (Server.PlayerListEx[i].ConnId == m_game.Net.ConnId)
					return Server.PlayerListEx[i];
			}
			return null;
		}

		void IAsyncCommandSender.OnCommandCompleted(IAsyncCommand cmd)
		{
			m_namedTrump = ((ICommandPlayerSelectSuiteResult)cmd).Suite;
		}

		[Fact]
		public void Spades_TheDPadMovesOverTheBids_AndASendsTheFocusedOneToTheServer()
		{
			StartGame(RuleSet.Spades);
			FramesUntil(() => m_bidMenu.IsActive);
			Assert.Contains(Strings.TEXT_YOU_BID, Screen);
			Assert.Contains("13", Screen);
			Assert.Contains(Strings.TEXT_BID_NIL, Screen);
			// Counts show as numbers; only the focused bid is named.
			Assert.Contains(Strings.TEXT_BID_ONE, Screen);

			Press(VirtualButtons.DpadRight);
			Press(VirtualButtons.DpadDown);
			Assert.Contains(Strings.TEXT_BID_NINE, Screen);
			Assert.False(m_bidMenu.OnButtonStatusChanged(VirtualButtons.B, true));
			Press(VirtualButtons.A);
			Assert.False(m_bidMenu.IsActive);

			FramesUntil(() => LocalPlayer().BidEx != BidType.None);
			Assert.Equal(BidType.Nine, LocalPlayer().BidEx);
			Assert.False(m_suiteMenu.IsActive);
		}

		[Fact]
		public void Euchre_TheSuitMenuNamesTrump_ForTheServersSuitCommand()
		{
			StartGame(RuleSet.Euchre);
			FramesUntil(() => LocalPlayer().GetPendingCommand() != null);
			// The dealer's naming of trump (as with a Benny turned up) asked of this player now.
			Server.AsyncPlayerSelectSuit(LocalPlayer(), SuiteSelectReason.Trump, this);
			FramesUntil(() => m_suiteMenu.IsActive);
			Assert.False(m_bidMenu.IsActive);
			Assert.Contains(Strings.TEXT_SELECTTRUMP, Screen);
			Assert.Contains(Strings.TEXT_BID_DIAMONDS, Screen);
			// Each suit is named under its icon, and the focused one again as the caption; the
			// table names trump too, once an earlier bid has made it.
			Func<string, CardSuite, int> named = (name, suit) => Screen.Count(s => s == name) - (Client.Rules.TrumpSuite == suit ? 1 : 0);
			Assert.Equal(2, named(Strings.TEXT_BID_SPADES, CardSuite.Spades));

			Press(VirtualButtons.DpadLeft);
			Assert.Equal(2, named(Strings.TEXT_BID_DIAMONDS, CardSuite.Diamonds));
			Press(VirtualButtons.A);
			FramesUntil(() => m_namedTrump != CardSuite.Invalid);
			Assert.Equal(CardSuite.Diamonds, m_namedTrump);
			Assert.False(m_suiteMenu.IsActive);
		}

		[Fact]
		public void DeveloperMenu_AIPlaysForMe_TheServersAIBidsForThePlayer()
		{
			// Developer mode as its pad sequence turns it on for a developer's gamertag.
			Environment.SetEnvironmentVariable("XNA_GAMERTAG", "mintfalcon");
			StandIn.Reset();
			StartGame(RuleSet.Spades);
			Play("60", "LeftTrigger", "LeftTrigger", "LeftTrigger", "LeftTrigger", "BigButton", "BigButton", "Start");
			Play("Y");
			Assert.Equal("Auto play: Off", Screen[0]);
			Play("Down", "Right");
			Assert.Contains("AI plays for me: On", Screen);
			Play("B");
			Play("B");

			FramesUntil(() => LocalPlayer().IsAFK && LocalPlayer().BidEx != BidType.None);
			Assert.False(m_bidMenu.IsActive);
		}
	}
}
