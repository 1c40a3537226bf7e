using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using Classicard.Tests.LibsUILegacy;
using ClassicardLib.Client.Model;
using ClassicardLib.Client.Persistence;
using ClassicardLib.Client.View;
using ClassicardLib.Client.View.Game;
using ClassicardLib.Client.View.Menu;
using ClassicardLib.Facade.Model;
using ClassicardLib.Properties;
using Libs.Net.Shadow;
using Libs.Storage;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Game;
using Libs.Util;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;
using Xunit;

namespace Classicard.Tests.ClassicardLib
{
	/// <summary>
	/// The client's shadows as they are, reporting an older model version.
	/// </summary>
	class OldShadowClassFactory : IShadowClassFactory
	{
		ShadowClassFactory m_factory = new ShadowClassFactory();

		public int ModelVersion { get { return ShadowClassFactory.MODEL_VERSION - 1; } }

		public IShadowable CreateShadow(int classId, IShadowProxy proxy) { return m_factory.CreateShadow(classId, proxy); }
	}

	/// <summary>
	/// A game joined by a client of an older model version.
	/// </summary>
	class OldViewGame : ViewGame
	{
		OldShadowClassFactory m_old = new OldShadowClassFactory();

		public OldViewGame(GameBaseServices services, NetworkSession session) : base(services, PlayerIndex.One, session) { }

		protected override IShadowClassFactory ShadowClassFactory { get { return m_old; } }
	}

	/// <summary>
	/// The guest's Multiplayer Game menu standing in for his main menu, which runs the invite
	/// handler in every frame's resident update.
	/// </summary>
	class TestMainMenu : MenuMPMain
	{
		public InviteHandler Invites;

		public TestMainMenu(GameBaseServices services) : base(services)
		{
			IsResident = true;
		}

		public override void ResidentUpdate(IViewMgr viewMgr)
		{
			if (Invites != null)
				Invites.Update(viewMgr, this);
		}
	}

	/// <summary>
	/// Two players in one process, each with the views of his own program: the host creates a
	/// LAN game through the menus, the guest finds and joins it by quick match, by the browser or
	/// by an invite. Only the guest's pad input and screen count; the host's pad is off once his
	/// game runs.
	/// </summary>
	public class MultiplayerTests : IDisposable
	{
		const int MaxFrames = 3000;
		static readonly FieldInfo g_inputMgr = typeof(ViewMgr<GameBaseServices>).GetField("m_inputMgr", BindingFlags.NonPublic | BindingFlags.Instance);

		string m_dir = Path.Combine(Path.GetTempPath(), "classicard-mp-" + Guid.NewGuid().ToString("N"));
		string m_oldStorageDir = Environment.GetEnvironmentVariable("XNA_STORAGE_DIR");
		string m_oldNetDir = Environment.GetEnvironmentVariable("XNA_NET_DIR");
		GameBaseServices m_guestServices;
		ViewMgr<GameBaseServices> m_host;
		ViewMgr<GameBaseServices> m_guest;
		TestMainMenu m_guestMenu;
		object m_hostPad;

		public MultiplayerTests()
		{
			StandIn.Reset();
			InputConfig.SYS_SetControllingPlayer(PlayerIndex.One);
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", Path.Combine(m_dir, "storage"));
			Environment.SetEnvironmentVariable("XNA_NET_DIR", Path.Combine(m_dir, "sessions"));
			m_host = new ViewMgr<GameBaseServices>(NewServices());
			m_guestServices = NewServices();
			m_guest = new ViewMgr<GameBaseServices>(m_guestServices);
			m_guestMenu = new TestMainMenu(m_guestServices);
		}

		public void Dispose()
		{
			m_host.CloseAll();
			m_guest.CloseAll();
			InputConfig.SYS_ClearControllingPlayer();
			StandIn.Reset();
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_oldStorageDir);
			Environment.SetEnvironmentVariable("XNA_NET_DIR", m_oldNetDir);
			if (Directory.Exists(m_dir))
				Directory.Delete(m_dir, true);
		}

		static GameBaseServices NewServices()
		{
			// The program's content (the menus' font), with the blank test textures.
			ContentManager content = new ContentManager(null, Path.Combine(AppContext.BaseDirectory, "Content"));
			return new GameBaseServices(StandIn.CreateDevice(1280, 720), content, null,
				new StorageMgr(new PersistenceRegistry(), "Saves", "", null), new GameServiceContainer(),
				new TestGameTextureManager(new ContentManager(null, Path.Combine(content.RootDirectory, "LibsUILegacy"))), new GameSoundMgr(), new TestMenuConfig());
		}

		IList<string> Screen { get { return StandIn.ScreenText; } }

		/// <summary>
		/// Runs both programs' frames until the condition holds; the screen is the guest's (the
		/// host's while the guest shows nothing).
		/// </summary>
		void FramesUntil(Func<bool> condition)
		{
			for (int i = 0; i < MaxFrames; i++)
			{
				if (condition())
					return;
				StandIn.BeginFrame();
				m_host.Update();
				m_guest.Update();
				StandIn.BeginDraw();
				(m_guest.Count > 0 ? m_guest : m_host).Draw();
				StandIn.EndDraw();
			}
			Assert.Fail("The game did not get there: " + StandIn.Screen);
		}

		void Play(params string[] lines)
		{
			StandIn.Input(lines);
			FramesUntil(() => !StandIn.InputPending);
			int frame = 0;
			FramesUntil(() => frame++ == 60);
		}

		static List<IView> Views(ViewMgr<GameBaseServices> viewMgr)
		{
			object views = typeof(ViewMgr<GameBaseServices>).GetField("m_views", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(viewMgr);
			List<IView> list = new List<IView>();
			for (int i = 0; i < (int)views.GetType().GetProperty("Count").GetValue(views); i++)
			{
				object rec = views.GetType().GetMethod("At").Invoke(views, new object[] { i });
				list.Add((IView)rec.GetType().GetField("View").GetValue(rec));
			}
			return list;
		}

		static ViewGameSimpleEx GameView(ViewMgr<GameBaseServices> viewMgr)
		{
			IView view = Views(viewMgr).FirstOrDefault(v => v is VirtualViewGame);
			return view == null ? null : (ViewGameSimpleEx)typeof(VirtualViewGameBase<GameBaseServices, ViewGameSimpleEx>)
				.GetProperty("GameView", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(view);
		}

		static IGame Model(ViewMgr<GameBaseServices> viewMgr)
		{
			ViewGameSimpleEx view = GameView(viewMgr);
			return view == null ? null : view.DEBUG_MODEL;
		}

		/// <returns>The seat of the program's own player, or -1.</returns>
		static int Seat(ViewMgr<GameBaseServices> viewMgr)
		{
			IGame model = Model(viewMgr);
			ViewGame game = (ViewGame)Views(viewMgr).FirstOrDefault(v => v is ViewGame);
			if (model == null)
				return -1;
			byte connId = ((Libs.Net.VirtualNetClient)typeof(ViewGameBase<GameBaseServices>).GetProperty("NetClient", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(game)).ConnId;
			for (int i = 0; i < model.Players.Count; i++)
			{
				if (!model.Players[i].IsAIControlled && model.Players[i].ConnId == connId)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// The host's Multiplayer Game, Create Game: Hearts in a LAN session, launched; then his
		/// pad is taken away.
		/// </summary>
		void HostHearts()
		{
			m_host.SecurePush(new MenuMPMain(NewServices()));
			Play();
			Play("Down", "Down", "A");
			Assert.Equal(Strings.TEXT_SESSIONTYPE + ": " + Strings.TEXT_SESSIONTYPE2, Screen[5]);
			Play("Right", "Down", "Down", "Down", "Down", "Down", "Left", "Down", "A");
			m_hostPad = g_inputMgr.GetValue(m_host);
			g_inputMgr.SetValue(m_host, null);
			FramesUntil(() => Seat(m_host) >= 0);
			GameSessionProperties hearts = new GameSessionProperties();
			hearts.RuleSet = RuleSet.Hearts;
			Assert.NotEmpty(Find(hearts.SessionProperties));
		}

		static AvailableNetworkSessionCollection Find(NetworkSessionProperties properties)
		{
			return NetworkSession.EndFind(NetworkSession.BeginFind(NetworkSessionType.SystemLink, Gamer.SignedInGamers, properties, null, null));
		}

		/// <summary>
		/// Both programs' models agree on every seat, and the guest holds a seat of his own.
		/// </summary>
		void AssertBothSeeTheSameTable()
		{
			FramesUntil(() => Seat(m_guest) >= 0 && Model(m_host).Players[Seat(m_guest)].ConnId == Model(m_guest).Players[Seat(m_guest)].ConnId);
			IGame host = Model(m_host), guest = Model(m_guest);
			Assert.NotEqual(Seat(m_host), Seat(m_guest));
			Assert.Equal(RuleSet.Hearts, ((RulesShadow)guest.Rules).RuleSet);
			for (int i = 0; i < host.Players.Count; i++)
			{
				Assert.Equal(host.Players[i].ConnId, guest.Players[i].ConnId);
				Assert.Equal(host.Players[i].IsAIControlled, guest.Players[i].IsAIControlled);
			}
		}

		/// <summary>
		/// The guest's Multiplayer Game menu, and on its first or second item the session type
		/// set from Online to LAN, back on Any.
		/// </summary>
		void GuestOpensLanAny(string item)
		{
			m_guest.SecurePush(m_guestMenu);
			Play();
			Play(item == Strings.TEXT_QUICKMATCH ? "A" : "Down\nA");
			Play("Up", "Left", "Down");
			Assert.Equal(new[] { Strings.TEXT_ANY, Strings.TEXT_EUCHRE }, Screen.Take(2));
			Assert.Contains(Strings.TEXT_SESSIONTYPE + ": " + Strings.TEXT_US, Screen);
		}

		[Fact]
		public void QuickMatch_JoinsTheHostedGame_AndALeavingGuestsSeatGoesBackToTheAI()
		{
			HostHearts();
			GuestOpensLanAny(Strings.TEXT_QUICKMATCH);
			Play("A");
			AssertBothSeeTheSameTable();

			int seat = Seat(m_guest);
			typeof(ViewGameSimpleEx).GetMethod("OnPauseMenuResult", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(GameView(m_guest), new object[] { true });
			FramesUntil(() => Model(m_host).Players[seat].IsAIControlled);
			Assert.Equal(255, Model(m_host).Players[seat].ConnId);
			FramesUntil(() => Screen.Contains(Strings.TEXT_ANY));
		}

		[Fact]
		public void Lobby_TheHostKicksTheGuest_WhoseSeatGoesBackToTheAI()
		{
			HostHearts();
			GuestOpensLanAny(Strings.TEXT_QUICKMATCH);
			Play("A");
			AssertBothSeeTheSameTable();

			int seat = Seat(m_guest);
			// The host's pad back: the guest's lobby does nothing with Y and A.
			g_inputMgr.SetValue(m_host, m_hostPad);
			Play("Y", "A");
			FramesUntil(() => Model(m_host).Players[seat].IsAIControlled);
			Assert.Equal(255, Model(m_host).Players[seat].ConnId);
			FramesUntil(() => Screen.Contains(Strings.TEXT_ANY));
		}

		[Fact]
		public void QuickMatch_WithNoGameOfThatKind_SaysNoneWasFound()
		{
			HostHearts();
			GuestOpensLanAny(Strings.TEXT_QUICKMATCH);
			Play("Down", "A");
			FramesUntil(() => Screen.Contains(Strings.TEXT_NOSESSIONSFOUND));
			Play("A");
			Assert.Contains(Strings.TEXT_EUCHRE, Screen);
			Assert.Equal(-1, Seat(m_guest));
		}

		[Fact]
		public void Browser_ListsTheSessionsWithTheirVersion_AndJoinsTheChosenOne()
		{
			NetworkSessionProperties newer = new NetworkSessionProperties();
			newer[0] = ShadowClassFactory.MODEL_VERSION + 1;
			newer[1] = (int)RuleSet.Spades;
			using (NetworkSession other = NetworkSession.EndCreate(NetworkSession.BeginCreate(NetworkSessionType.SystemLink, Gamer.SignedInGamers, 4, 0, newer, null, null)))
			{
				HostHearts();
				GuestOpensLanAny(Strings.TEXT_CUSTOMMATCH);
				Play("A");
				Assert.Equal(Strings.TEXT_AVAILABLESESSIONS, Screen[0]);
				string player = Gamer.SignedInGamers[PlayerIndex.One].Gamertag;
				string hearts = player + "  " + Strings.TEXT_HEARTS + ": " + Strings.TEXT_HR_NORMAL + "  1/4";
				Assert.Equal(new[] { hearts, player + "  1/4  " + ModelVersionDesc.Get(ShadowClassFactory.MODEL_VERSION + 1) }, Screen.Skip(1).Take(2));

				// The newer one is not joined: the player's game is the old one.
				Play("Down", "A");
				Assert.Contains("Your game is out of date", Screen);
				Play("A");
				Play("Up", "A");
				AssertBothSeeTheSameTable();
			}
		}

		[Fact]
		public void ClientOfAnOlderModelVersion_IsTurnedAway_WithTheOldVersionNotice()
		{
			HostHearts();
			NetworkSession session = NetworkSession.EndJoin(NetworkSession.BeginJoin(Find(new NetworkSessionProperties())[0], null, null));
			m_guest.SecurePush(new OldViewGame(m_guestServices, session));
			FramesUntil(() => Screen.Contains("Your game is out of date"));
			Assert.Equal(-1, Seat(m_guest));
			for (int i = 0; i < Model(m_host).Players.Count; i++)
				Assert.Equal(i == Seat(m_host), !Model(m_host).Players[i].IsAIControlled);
		}

		/// <returns>True when the process runs and this one may see it.</returns>
		static bool Runs(Process process)
		{
			try
			{
				return !process.HasExited;
			}
			catch (Exception)
			{
				return false;
			}
		}

		[Fact]
		public void Invite_JoinsTheNewestSession_FromTheMainMenu()
		{
			HostHearts();
			// The stand-in invites to sessions of other programs: the host's advert is made to
			// look like one.
			string advert = Directory.GetFiles(Path.Combine(m_dir, "sessions"), "*.session").Single();
			int other = Process.GetProcesses().First(p => p.Id != Environment.ProcessId && Runs(p)).Id;
			File.WriteAllLines(advert, File.ReadAllLines(advert).Select(l => l.StartsWith("ProcessId=") ? "ProcessId=" + other : l));
			m_guest.SecurePush(m_guestMenu);
			m_guestMenu.Invites = new InviteHandler(m_guestServices);
			Play();
			Play("Invite");
			AssertBothSeeTheSameTable();
		}
	}
}
