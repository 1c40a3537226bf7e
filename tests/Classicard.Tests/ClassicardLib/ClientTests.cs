/*
 * Runs a hosted Hearts game inside a ViewMgr, frame by frame as Game1 would, and checks four
 * things: the client's replicated model matches the server's, the local seat can be answered
 * through the client until the match ends, deck, pile and round events reach the client, and
 * closing the game view tears down the server and the session. TestViewGame captures the server
 * and the game view as its base class creates them, so tests can read both models side by side.
 * TestGameTextureManager answers every texture request with the same blank picture, so drawing
 * needs no real art. All frames run through FramesUntil, whose condition may also answer pending
 * commands.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Classicard.Tests.LibsUILegacy;
using ClassicardLib.Client.Model;
using ClassicardLib.Client.Persistence;
using ClassicardLib.Client.View;
using ClassicardLib.Client.View.Game;
using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Net;
using ClassicardLib.Shared.Model;
using Libs.Net;
using Libs.Net.Concepts.Facade;
using Libs.Storage;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Dialogs;
using Libs.UI.Legacy.Game;
using Libs.Util;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Net;
using Xunit;

namespace Classicard.Tests.ClassicardLib
{
	/// <summary>
	/// The game's textures: the blank picture for every one, no mats.
	/// </summary>
	class TestGameTextureManager : TestTextureManager, IGameTextureManager
	{
		/// <summary>
		/// The one texture handed out for every request, loaded once from the test content.
		/// </summary>
		Texture2D m_blank;

		public TestGameTextureManager(ContentManager content) : base(content)
		{
			m_blank = content.Load<Texture2D>("Blank");
		}

		public Texture2D GetCardSuite(CardSuite suite) { return m_blank; }
		public Texture2D Cards { get { return m_blank; } }
		public Texture2D CardSelected { get { return m_blank; } }
		/// <summary>
		/// A single-entry array, so code that picks AI pictures always finds one.
		/// </summary>
		public Texture2D[] GetAIGamerTags() { return new[] { m_blank }; }
		public Texture2D Background { get { return m_blank; } }
		public Texture2D Splash { get { return m_blank; } }
		public Texture2D GamerTagUnknown { get { return m_blank; } }
		public Texture2D GamerTagFrame { get { return m_blank; } }
		public Texture2D GamerMuted { get { return m_blank; } }
		public Texture2D GamerTalking { get { return m_blank; } }
		public Texture2D PassArrow { get { return m_blank; } }
		public Texture2D Award(int awardId) { return m_blank; }
		public Texture2D AwardBackgroundTexture { get { return m_blank; } }
		public Texture2D AwardIconTexture { get { return m_blank; } }
		public Texture2D DealerIcon { get { return m_blank; } }
		/// <summary>
		/// Four default entries, with no mat data in them.
		/// </summary>
		public MatData[] MatData { get { return new MatData[4]; } }
		public Point CardSize { get { return new Point(64, 96); } }
		public int CardBacksideTextureId { get { return 0; } }
		public Texture2D GetPointSprite(TexPointSprite sprite) { return m_blank; }
		public Texture2D Timer { get { return m_blank; } }
	}

	/// <summary>
	/// The host view as the menu pushes it, keeping the server, the client and the game view it
	/// makes for the test to look at.
	/// </summary>
	class TestViewGame : ViewGame
	{
		/// <summary>
		/// Set when the base class creates its server, so it stays null until the view builds one.
		/// </summary>
		public TheServer Server;
		/// <summary>
		/// Set when the base class creates its game view; Client below reads it to tell whether the
		/// client model exists yet.
		/// </summary>
		public ViewGameSimpleEx GameView;

		public TestViewGame(GameBaseServices services, ServerConfig config)
			: base(services, new NetSessionConfig(PlayerIndex.One, NetworkSessionType.Local, true), config, null)
		{
		}

		public VirtualNetClient Net { get { return NetClient; } }

		protected override IServer NewServerObject()
		{
			Server = (TheServer)base.NewServerObject();
			return Server;
		}

		protected override IView NewGameView()
		{
			IView view = base.NewGameView();
			// The game view sits in a non-public property of the generic base, so it is read from
			// the returned view by reflection.
			GameView = (ViewGameSimpleEx)typeof(VirtualViewGameBase<GameBaseServices, ViewGameSimpleEx>)
				.GetProperty("GameView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
			return view;
		}
	}

	public class ClientTests : IDisposable
	{
		/// <summary>
		/// Upper bound on frames for each wait, so a game that never reaches the condition fails
		/// the test instead of hanging it.
		/// </summary>
		const int MaxFrames = 200000;

		string m_dir = Path.Combine(Path.GetTempPath(), "classicard-client-" + Guid.NewGuid().ToString("N"));
		string m_oldStorageDir = Environment.GetEnvironmentVariable("XNA_STORAGE_DIR");
		string m_oldNetDir = Environment.GetEnvironmentVariable("XNA_NET_DIR");
		ViewMgr<GameBaseServices> m_viewMgr;
		TestViewGame m_game;

		public ClientTests()
		{
			StandIn.Reset();
			InputConfig.SYS_SetControllingPlayer(PlayerIndex.One);
			// Storage and network session files go into separate subfolders of one per-test
			// folder, so Dispose removes both with a single recursive delete.
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", Path.Combine(m_dir, "storage"));
			Environment.SetEnvironmentVariable("XNA_NET_DIR", Path.Combine(m_dir, "sessions"));
			ContentManager content = new ContentManager(null, Path.Combine(AppContext.BaseDirectory, "Content", "LibsUILegacy"));
			GameBaseServices services = new GameBaseServices(StandIn.CreateDevice(1280, 720), content, null,
				new StorageMgr(new PersistenceRegistry(), "Saves", "", null), new GameServiceContainer(),
				new TestGameTextureManager(content), new GameSoundMgr(), new TestMenuConfig());
			m_viewMgr = new ViewMgr<GameBaseServices>(services);
			// Each test starts with one Hearts game pushed as the only view.
			m_game = new TestViewGame(services, new ServerConfig(ServerInfo.GetRuleSet(RuleSet.Hearts), true));
			m_viewMgr.SecurePush(m_game);
		}

		public void Dispose()
		{
			m_viewMgr.CloseAll();
			InputConfig.SYS_ClearControllingPlayer();
			StandIn.Reset();
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_oldStorageDir);
			Environment.SetEnvironmentVariable("XNA_NET_DIR", m_oldNetDir);
			if (Directory.Exists(m_dir))
				Directory.Delete(m_dir, true);
		}

		/// <summary>
		/// Null until the game view exists; the waits below poll it to know when replication has
		/// produced the client's model.
		/// </summary>
		IGame Client { get { return m_game.GameView != null ? m_game.GameView.DEBUG_MODEL : null; } }

		IGame Server { get { return (IGame)m_game.Server.GetShadowRoot(); } }

		/// <summary>
		/// Runs frames as Game1 does until the condition holds.
		/// </summary>
		void FramesUntil(Func<bool> condition)
		{
			// The condition is checked before each frame. A condition that already holds runs no
			// frames, and side effects inside it, such as answering commands, happen once per
			// frame.
			for (int i = 0; i < MaxFrames; i++)
			{
				if (condition())
					return;
				StandIn.BeginFrame();
				m_viewMgr.Update();
				StandIn.BeginDraw();
				m_viewMgr.Draw();
				StandIn.EndDraw();
			}
			Assert.Fail("The game did not get there");
		}

		void Frames(int count)
		{
			int frame = 0;
			// The counter rises on each check and matches on the check after count frames. For
			// example, count 2 checks 0, 1 and 2 and runs exactly two frames.
			FramesUntil(() => frame++ == count);
		}

		/// <returns>The seat of this client's player in the client's model.</returns>
		IPlayer LocalPlayer()
		{
			for (int i = 0; i < Client.Players.Count; i++)
			{
				if (Client.Players[i].ConnId == m_game.Net.ConnId)
					return Client.Players[i];
			}
			return null;
		}

		/// <summary>
		/// The local player's card command, the first time it waits unanswered.
		/// </summary>
		ICommandPlayerSelectCards PendingCards(HashSet<int> answered)
		{
			ICommandPlayerSelectCards cmd = LocalPlayer().GetPendingCommand() as ICommandPlayerSelectCards;
			// Locked commands and versions already answered are skipped, so a command answered in
			// an earlier frame that still shows on the client is not answered twice.
			return cmd != null && !cmd.IsLocked && !answered.Contains(cmd.CommandVersion) ? cmd : null;
		}

		/// <summary>
		/// Answers through the client's shadow with the first cards of the hand that may be chosen.
		/// </summary>
		void Answer(ICommandPlayerSelectCards cmd, HashSet<int> answered)
		{
			answered.Add(cmd.CommandVersion);
			List<int> ids = new List<int>();
			ICardList hand = LocalPlayer().CardsInHand;
			// Takes the first selectable cards in hand order, up to MinCards but never fewer than
			// one. MinCards 0 or 1 sends one card; MinCards 3 sends the first three selectable
			// cards.
			for (int i = 0; i < hand.Count && ids.Count < Math.Max(1, cmd.MinCards); i++)
			{
				if (hand[i].CanBeSelected)
					ids.Add(hand[i].Id);
			}
			cmd.SelectCards(ids.ToArray());
		}

		[Fact]
		public void ClientsRoot_Appears_AndMirrorsTheServersModel()
		{
			HashSet<int> answered = new HashSet<int>();
			// A pending card command means cards have been dealt, and the 30 frames after it let
			// replication catch up before the two models are compared.
			FramesUntil(() => Client != null && PendingCards(answered) != null);
			Frames(30);

			Assert.IsType<GameShadow>(Client);
			Assert.Equal(9, ((GameShadow)Client).SYS_Tag.ObjectId);
			Assert.Equal(RuleSet.Hearts, ((RulesShadow)Client.Rules).RuleSet);
			Assert.Equal(Server.State, Client.State);
			Assert.Equal(Server.Round, Client.Round);
			Assert.Equal(Server.Players.Count, Client.Players.Count);
			for (int i = 0; i < Server.Players.Count; i++)
			{
				IPlayer server = Server.Players[i];
				IPlayer client = Client.Players[i];
				Assert.IsType<PlayerShadow>(client);
				Assert.Equal(server.ConnId, client.ConnId);
				Assert.Equal(server.IsAIControlled, client.IsAIControlled);
				Assert.Equal(server.GetPoints(PointType.Round), client.GetPoints(PointType.Round));
				// Card ids are compared as sorted sets, so hands match whatever order each side
				// holds the cards in.
				Assert.Equal(Ids(server.CardsInHand), Ids(client.CardsInHand));
			}
			Assert.False(LocalPlayer().IsAIControlled);
		}

		static SortedSet<int> Ids(ICardList cards)
		{
			SortedSet<int> ids = new SortedSet<int>();
			for (int i = 0; i < cards.Count; i++)
				ids.Add(cards[i].Id);
			return ids;
		}

		[Fact]
		public void HeartsMatch_WithTheLocalSeatAnsweredThroughTheClient_RunsToItsEnd()
		{
			HashSet<int> answered = new HashSet<int>();
			// The condition both answers the local seat's card command and reports whether the
			// match has ended, so each frame either moves play on or ends the wait.
			FramesUntil(() =>
			{
				if (Client == null)
					return false;
				ICommandPlayerSelectCards cmd = PendingCards(answered);
				if (cmd != null)
					Answer(cmd, answered);
				return Client.State == GameState.MatchEnded;
			});

			Assert.Equal(GameState.MatchEnded, Server.State);
			// The local seat answered at least 13 different command versions on the way to the
			// match's end.
			Assert.True(answered.Count >= 13);
			Assert.False(LocalPlayer().IsAIControlled);
		}

		[Fact]
		public void ShuffleDealCardToPileAndRoundEnd_ReachTheClient()
		{
			List<string> events = new List<string>();
			HashSet<int> answered = new HashSet<int>();
			// Handlers can only be attached once the client's model exists.
			FramesUntil(() => Client != null);
			Client.Deck.OnShuffle += sender => events.Add("shuffle");
			Client.Deck.OnDeal += sender => events.Add("deal");
			Client.Pile.OnCardToPileFromPlayer += sender => events.Add("pile");
			Client.OnRoundEnd += sender => events.Add("round end");

			FramesUntil(() =>
			{
				ICommandPlayerSelectCards cmd = PendingCards(answered);
				if (cmd != null)
					Answer(cmd, answered);
				// Stops only once a deal has come after the first round end, so the next round's
				// shuffle and deal have reached the client too.
				return events.Contains("round end") && events.LastIndexOf("deal") > events.IndexOf("round end");
			});

			int roundEnd = events.IndexOf("round end");
			// Fifty-two cards went from players to the pile before the first round ended.
			Assert.Equal(52, events.GetRange(0, roundEnd).FindAll(e => e == "pile").Count);
			Assert.Contains("shuffle", events.GetRange(roundEnd, events.Count - roundEnd));
		}

		[Fact]
		public void ClosingTheGameView_EndsTheServerAndTheSession()
		{
			FramesUntil(() => Client != null);
			// The session is read from the client's private field so its disposal can be checked
			// after the view closes.
			NetworkSession session = (NetworkSession)typeof(VirtualNetClient)
				.GetField("m_session", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_game.Net);

			// The pause menu's Leave Game answer.
			typeof(ViewGameSimpleEx).GetMethod("OnPauseMenuResult", BindingFlags.NonPublic | BindingFlags.Instance)
				.Invoke(m_game.GameView, new object[] { true });
			// Leaving only marks the view for closing; the 60 frames that follow let the view
			// manager close it and release the server and the session.
			Assert.True(m_game.GameView.CloseRequested);
			Frames(60);

			Assert.Equal(0, m_viewMgr.Count);
			Assert.True(session.IsDisposed);
			// The server's objects are no longer replicated.
			Assert.Null(m_game.Server.GetShadowRoot().SYS_Tag);
		}
	}
}
