using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using Classicard.Tests.ClassicardLib;
using Classicard.Tests.LibsUILegacy;
using ClassicardLib.Client.Model;
using ClassicardLib.Client.Persistence;
using ClassicardLib.Client.View;
using ClassicardLib.Client.View.Menu;
using ClassicardLib.Facade.Model;
using ClassicardLib.Properties;
using ClassicardLib.Shared.Model;
using Libs.Storage;
using Libs.UI.Legacy;
using Libs.Util;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Xunit;

namespace Classicard.Tests.Classicard
{
	/// <summary>
	/// The table as a player meets it: a game started from the menu (or, for the lobby, a
	/// multiplayer game's host view) stepped a frame at a time, pad lines in, screen text out.
	/// </summary>
	public class InGameTests : IDisposable
	{
		static readonly Regex g_card = new Regex(@"^\[?(A|[2-9]|10|J|Q|K)[SHCD]\*?\]?$");
		static readonly FieldInfo g_responseTimes = typeof(MenuMPCreate).GetField("g_responseTimeLimit", BindingFlags.NonPublic | BindingFlags.Static);

		string m_dir = Path.Combine(Path.GetTempPath(), "classicard-ingame-" + Guid.NewGuid().ToString("N"));
		string m_oldStorageDir = Environment.GetEnvironmentVariable("XNA_STORAGE_DIR");
		string m_oldNetDir = Environment.GetEnvironmentVariable("XNA_NET_DIR");
		string m_gamertag = Environment.GetEnvironmentVariable("XNA_GAMERTAG") ?? "Player1";
		int m_shortestResponseTime;
		Game1 m_game;
		ViewMgr<GameBaseServices> m_viewMgr;
		/// <summary>
		/// Every screen text shown since the last Play, in order.
		/// </summary>
		List<string> m_seen = new List<string>();

		public InGameTests()
		{
			StandIn.Reset();
			InputConfig.SYS_ClearControllingPlayer();
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", Path.Combine(m_dir, "storage"));
			Environment.SetEnvironmentVariable("XNA_NET_DIR", Path.Combine(m_dir, "sessions"));
			m_shortestResponseTime = ((int[])g_responseTimes.GetValue(null))[0];
		}

		public void Dispose()
		{
			if (m_game != null)
				m_game.Dispose();
			if (m_viewMgr != null)
				m_viewMgr.CloseAll();
			((int[])g_responseTimes.GetValue(null))[0] = m_shortestResponseTime;
			// The menu changes the process-wide rule set's variant: back to its default.
			ServerInfo.GetRuleSet(RuleSet.Hearts).HouseRules.VariantSetDefault();
			InputConfig.SYS_ClearControllingPlayer();
			StandIn.Reset();
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_oldStorageDir);
			Environment.SetEnvironmentVariable("XNA_NET_DIR", m_oldNetDir);
			if (Directory.Exists(m_dir))
				Directory.Delete(m_dir, true);
		}

		IList<string> Screen { get { return StandIn.ScreenText; } }

		/// <summary>
		/// The local hand (and the pile) as the cards' indices on screen.
		/// </summary>
		List<string> Cards { get { return Screen.Where(s => g_card.IsMatch(s)).ToList(); } }

		void Frame()
		{
			if (m_game != null)
			{
				m_game.Tick();
			}
			else
			{
				StandIn.BeginFrame();
				m_viewMgr.Update();
				StandIn.BeginDraw();
				m_viewMgr.Draw();
				StandIn.EndDraw();
			}
			string screen = StandIn.Screen;
			if (m_seen.Count == 0 || m_seen[m_seen.Count - 1] != screen)
				m_seen.Add(screen);
		}

		/// <summary>
		/// Runs frames until the screen shows the text (or a frame's text satisfies the test).
		/// </summary>
		void FramesUntil(Func<bool> condition, int maxFrames = 20000)
		{
			for (int i = 0; i < maxFrames && !condition(); i++)
				Frame();
			Assert.True(condition(), "Not shown:\n" + StandIn.Screen);
		}

		/// <summary>
		/// Plays the pad lines, then two seconds for the views to change.
		/// </summary>
		void Play(params string[] lines)
		{
			m_seen.Clear();
			StandIn.Input(lines);
			while (StandIn.InputPending)
				Frame();
			for (int i = 0; i < 120; i++)
				Frame();
		}

		/// <summary>
		/// From the main menu a single-player game, of the type and variant the lines choose (Euchre
		/// for none), with the response time that is first in the menu's list, or the default.
		/// </summary>
		void StartGame(bool bShortestResponseTime, params string[] game)
		{
			m_game = new Game1();
			for (int i = 0; i < 180; i++)
				Frame();
			Play("A");
			Play("A");
			Play(game.Concat(bShortestResponseTime ? new[] { "Down", "Down", "Down", "Left", "Left", "Left", "Down", "A" } : new[] { "Down", "Down", "Down", "Down", "A" }).ToArray());
		}

		/// <summary>
		/// A single-player game of Hearts, until the first cards are to be passed.
		/// </summary>
		void StartHearts(bool bShortestResponseTime)
		{
			StartGame(bShortestResponseTime, "Right");
			FramesUntil(() => Screen.Contains(string.Format(Strings.TEXT_PASS_MULTIPLE_CARDS, 3)));
		}

		[Fact]
		public void SinglePlayerHearts_ShowsTheTable_AndIsPlayedWithThePadToTheRoundScore()
		{
			StartHearts(false);
			foreach (string name in new[] { m_gamertag, "The Borg", "C3PO", "ArnoldS" })
				Assert.Contains(name, Screen);
			Assert.Equal(13, Cards.Count);
			Assert.Single(Cards, c => c.StartsWith("["));

			// A selects the card in focus, Right moves on; the third card passes them.
			Play("A", "Right");
			Assert.Single(Cards, c => c.EndsWith("*"));
			Play("A", "Right", "A");
			Assert.DoesNotContain(string.Format(Strings.TEXT_PASS_MULTIPLE_CARDS, 3), Screen);

			// Each turn the first card that may be played has the focus: A plays it. The round
			// only ends if it does, as the AI does not play for the player in time.
			for (int i = 0; i < 20000 && !Screen.Contains(Strings.TEXT_MATCH_SCORE); i++)
			{
				if (Screen.Contains(Strings.TEXT_CONTROL_LEFTRIGHT_FOR_SELECTING_CARD))
					Play("A");
				Frame();
			}
			// The score has a row of points for each player, the round's (26 in Hearts) counted.
			Assert.Contains(Strings.TEXT_MATCH_SCORE, Screen);
			List<int> points = Screen.Where(s => Regex.IsMatch(s, @"^-?\d+$")).Select(int.Parse).ToList();
			Assert.Equal(4, points.Count);
			Assert.True(points.Sum() > 0);
		}

		/// <summary>
		/// Lets the response time run out (in real time, as the server measures it).
		/// </summary>
		void WaitForAFK()
		{
			DateTime start = DateTime.Now;
			while (!Screen.Contains(Strings.TEXT_AFK) && (DateTime.Now - start).TotalSeconds < 10)
			{
				Frame();
				System.Threading.Thread.Sleep(10);
			}
			Assert.Contains(Strings.TEXT_AFK, Screen);
		}

		[Fact]
		public void Timer_RunsOut_TheAIPassesForThePlayer_AndAFKShowsUntilAButton()
		{
			((int[])g_responseTimes.GetValue(null))[0] = 2;
			StartHearts(true);
			Assert.Contains("2", Screen);
			m_seen.Clear();
			WaitForAFK();
			FramesUntil(() => !Screen.Contains(string.Format(Strings.TEXT_PASS_MULTIPLE_CARDS, 3)), 600);
			Assert.Contains(m_seen, s => s.Split('\n').Contains("1"));

			Play("B");
			Assert.DoesNotContain(Strings.TEXT_AFK, Screen);
		}

		[Fact]
		public void MatchEnd_ShowsTheFinalScore_AndAStartsAnotherMatch()
		{
			((int[])g_responseTimes.GetValue(null))[0] = 2;
			StartHearts(true);
			WaitForAFK();
			FramesUntil(() => Screen.Contains(Strings.TEXT_FINAL_SCORE), 200000);
			Assert.Contains(Strings.TEXT_CONTINUE_GAME, Screen);
			Assert.DoesNotContain(Strings.TEXT_LOBBY, Screen);

			Play("A");
			FramesUntil(() => Screen.Contains(string.Format(Strings.TEXT_PASS_MULTIPLE_CARDS, 3)));
			Assert.DoesNotContain(Strings.TEXT_FINAL_SCORE, Screen);
			Assert.DoesNotContain(Strings.TEXT_AFK, Screen);
		}

		/// <summary>
		/// A match of Hearts, team Hearts or Euchre played by the AI (the player AFK): whenever the
		/// score table shows, its rows (a player's or a team's name, then the points) are ranked,
		/// best first, and the players' panels show the points of the table, a team's for each
		/// member.
		/// </summary>
		[Theory]
		[InlineData(4, "Right")]
		[InlineData(2, "Right,Down,Right,Up")]
		[InlineData(2, "")]
		public void ScoreTable_RanksTheRowsEachTimeItShows_AndThePanelsShowItsPoints(int teams, string game)
		{
			bool bHearts = game.Length > 0;
			((int[])g_responseTimes.GetValue(null))[0] = 2;
			StartGame(true, game.Split(',', StringSplitOptions.RemoveEmptyEntries));
			WaitForAFK();
			string[] names = { m_gamertag, "The Borg", "C3PO", "ArnoldS" };
			for (int i = 0; i < 200000 && !Screen.Contains(Strings.TEXT_FINAL_SCORE); i++)
			{
				Frame();
				if (!Screen.Contains(Strings.TEXT_MATCH_SCORE) && !Screen.Contains(Strings.TEXT_FINAL_SCORE))
					continue;
				List<int> rows = Enumerable.Range(1, Screen.Count - 1).Where(k => Regex.IsMatch(Screen[k], @"^-?\d+$") && (names.Contains(Screen[k - 1]) || Screen[k - 1].Contains(" & ")))
					.Select(k => int.Parse(Screen[k])).ToList();
				List<int> panels = Screen.Select(s => Regex.Match(s, @"^(-?\d+) \(")).Where(m => m.Success).Select(m => int.Parse(m.Groups[1].Value)).ToList();
				Assert.True(rows.Count == teams, StandIn.Screen);
				Assert.True(rows.SequenceEqual(bHearts ? rows.OrderBy(p => p) : rows.OrderByDescending(p => p)), StandIn.Screen);
				Assert.True(new HashSet<int>(panels).SetEquals(rows), StandIn.Screen);
			}
			Assert.Contains(Strings.TEXT_FINAL_SCORE, Screen);
		}

		[Fact]
		public void Lobby_ShowsTheSeats_ChangesSeat_AndTheHostStartsTheGame()
		{
			InputConfig.SYS_SetControllingPlayer(PlayerIndex.One);
			ContentManager content = new ContentManager(null, Path.Combine(AppContext.BaseDirectory, "Content", "LibsUILegacy"));
			GameBaseServices services = new GameBaseServices(StandIn.CreateDevice(1280, 720), content, null,
				new StorageMgr(new PersistenceRegistry(), "Saves", "", null), new GameServiceContainer(),
				new TestGameTextureManager(content), new GameSoundMgr(), new TestMenuConfig());
			m_viewMgr = new ViewMgr<GameBaseServices>(services);
			m_viewMgr.SecurePush(new TestViewGame(services, new ServerConfig(ServerInfo.GetRuleSet(RuleSet.Hearts), false)));

			FramesUntil(() => Screen.Contains(Strings.TEXT_START_GAME) && Screen.Contains(m_gamertag));
			Play();
			Assert.Equal(new[] { Strings.TEXT_LOBBY, "1", m_gamertag }, Screen.Take(3));
			Assert.Contains(Strings.TEXT_CHANGE_SEAT, Screen);

			// X, down and A take the second seat; its AI takes the first.
			Play("X", "Down");
			Assert.Contains("[2]", Screen);
			Play("A");
			FramesUntil(() => Screen.IndexOf(m_gamertag) > Screen.IndexOf("2"));
			string[] seats = { "1", "Skynet", "2", m_gamertag };
			Assert.Equal(seats, Screen.Where(s => seats.Contains(s)));

			Play("A");
			FramesUntil(() => Cards.Count == 13);
			Assert.DoesNotContain(Strings.TEXT_LOBBY, Screen);
			Assert.Contains("Skynet", Screen);
		}
	}
}
