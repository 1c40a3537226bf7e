using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ClassicardLib.Client.Model;
using ClassicardLib.Client.Persistence;
using ClassicardLib.Properties;
using ClassicardLib.Shared.Model;
using Libs.Util;
using Libs.Util.Xna;
using Microsoft.Xna.Framework;
using Xunit;

namespace Classicard.Tests.Classicard
{
	/// <summary>
	/// The program as a player meets it: Game1 stepped a frame at a time over the stand-in, pad
	/// lines in, screen text out. The game runs in trial unless a test buys it.
	/// </summary>
	public class MainMenuTests : IDisposable
	{
		static readonly string[] g_mainMenu =
		{
			Strings.TEXT_SINGLEPLAYER_GAME, Strings.TEXT_MULTIPLAYER_GAME, Strings.TEXT_AWARDS, Strings.TEXT_OPTIONS,
			Strings.TEXT_CONTROLS, Strings.TEXT_CREDITS, Strings.TEXT_BUYNOW, Strings.TEXT_EXIT, "v8"
		};

		string m_storageDir = Path.Combine(Path.GetTempPath(), "classicard-menu-" + Guid.NewGuid().ToString("N"));
		string m_oldStorageDir = Environment.GetEnvironmentVariable("XNA_STORAGE_DIR");
		Game1 m_game;
		/// <summary>
		/// Every screen text shown since the last Play, in order.
		/// </summary>
		List<string> m_seen = new List<string>();
		/// <summary>
		/// Whether a guide screen was open since the last Play.
		/// </summary>
		bool m_guideSeen;
		/// <summary>
		/// The main menu's selected item.
		/// </summary>
		int m_selected;

		public MainMenuTests()
		{
			StandIn.Reset();
			InputConfig.SYS_ClearControllingPlayer();
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_storageDir);
		}

		public void Dispose()
		{
			if (m_game != null)
				m_game.Dispose();
			// The menus change the house rules of the process-wide rule sets: back to their defaults.
			ISupportedRuleSets ruleSets = ServerInfo.GetSupportedRuleSets();
			for (int i = 0; i < ruleSets.Count; i++)
				ruleSets[i].HouseRules.VariantSetDefault();
			InputConfig.SYS_ClearControllingPlayer();
			StandIn.Reset();
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_oldStorageDir);
			if (Directory.Exists(m_storageDir))
				Directory.Delete(m_storageDir, true);
		}

		IList<string> Screen { get { return StandIn.ScreenText; } }

		/// <summary>
		/// Runs frames while the game runs; false once it has ended.
		/// </summary>
		bool Frames(int count)
		{
			for (int i = 0; i < count; i++)
			{
				if (!m_game.Tick())
					return false;
				m_seen.Add(StandIn.Screen);
				m_guideSeen |= GuideEx.IsVisible;
			}
			return true;
		}

		/// <summary>
		/// Plays the pad lines, then two seconds for the views to change.
		/// </summary>
		void Play(params string[] lines)
		{
			m_seen.Clear();
			m_guideSeen = false;
			StandIn.Input(lines);
			while (StandIn.InputPending && Frames(1))
			{
			}
			Frames(120);
		}

		/// <summary>
		/// A new game, past the splash (and in trial the notice) to the main menu.
		/// </summary>
		void Start()
		{
			m_game = new Game1();
			Frames(180);
			if (GuideEx.IsTrialMode)
				Play("A");
			Assert.Equal(GuideEx.IsTrialMode ? g_mainMenu : g_mainMenu.Where(s => s != Strings.TEXT_BUYNOW).ToArray(), Screen);
			m_selected = 0;
		}

		/// <summary>
		/// Moves to the main menu's item (in trial) and opens it.
		/// </summary>
		void Open(string item)
		{
			int index = Array.IndexOf(g_mainMenu, item);
			List<string> lines = Enumerable.Repeat(index > m_selected ? "Down" : "Up", Math.Abs(index - m_selected)).ToList();
			lines.Add("A");
			m_selected = index;
			Play(lines.ToArray());
		}

		/// <summary>
		/// Back (B) from a screen returns to the main menu.
		/// </summary>
		void BackToMainMenu()
		{
			Play("B");
			Assert.Equal(g_mainMenu, Screen);
		}

		[Fact]
		public void Start_TheSplashGivesWayToTheMainMenuAndTheVersion_WithoutBuyNowOncePaid()
		{
			StandIn.SetPurchased(true);
			m_game = new Game1();
			Frames(60);
			Assert.Empty(Screen);
			Frames(120);
			Assert.Equal(g_mainMenu.Where(s => s != Strings.TEXT_BUYNOW), Screen);
		}

		[Fact]
		public void TrialNotice_ShowsOnceAtStart_AndAGoesOnToTheMenu()
		{
			m_game = new Game1();
			Frames(180);
			string notice = Strings.TEXT_TRIAL_MODE_INFO.Split('\n')[0];
			Assert.Contains(notice, Screen);
			Play("A");
			Assert.Equal(g_mainMenu, Screen);

			Open(Strings.TEXT_CONTROLS);
			BackToMainMenu();
			Assert.DoesNotContain(m_seen, s => s.Contains(notice));
		}

		[Fact]
		public void Awards_ListsEveryAwardLocked_ByItsName_WithItsDescriptionAndProgress()
		{
			Start();
			Open(Strings.TEXT_AWARDS);
			Assert.Equal(Strings.TEXT_AWARDS_CAPTION, Screen[0]);
			Assert.Equal(AwardsCollection.Awards[0].Name + " (" + Strings.TEXT_LOCKED + ")", Screen[1]);
			Assert.Equal(Strings.TEXT_AWARD_GENERAL_LIVE_BEGINNER + " (" + Strings.TEXT_LOCKED + ")", Screen[2]);
			Assert.Contains(string.Format(Strings.TEXT_STATUS_DESC, 0, AwardsCollection.WINS_NOVICE), Screen);
			Play("Down");
			Assert.Contains(Strings.TEXT_AWARDDESC_GENERAL_LIVE, Screen);
			Assert.Contains(string.Format(Strings.TEXT_STATUS_DESC, 0, AwardsCollection.WINS_BEGINNER), Screen);
			BackToMainMenu();
		}

		[Fact]
		public void Options_RightChangesAValueAtOnce_AndItStaysWhenOpenedAgain()
		{
			Start();
			Open(Strings.TEXT_OPTIONS);
			Assert.Equal(Strings.TEXT_MUSICON, Screen[0]);
			Assert.Contains(Strings.TEXT_RUMBLE_MEDIUM, Screen);
			Play("Right");
			Assert.Equal(Strings.TEXT_MUSICOFF, Screen[0]);
			Play("Down", "Down", "Down", "Down", "Down", "Left");
			Assert.Contains(Strings.TEXT_RUMBLE_LOW, Screen);
			BackToMainMenu();

			Open(Strings.TEXT_OPTIONS);
			Assert.Equal(Strings.TEXT_MUSICOFF, Screen[0]);
			Assert.Contains(Strings.TEXT_RUMBLE_LOW, Screen);
		}

		[Fact]
		public void Options_OncePaid_AreSavedWhenLeft_AndLoadedAtTheNextStart()
		{
			StandIn.SetPurchased(true);
			Start();
			Open(Strings.TEXT_OPTIONS);
			Play("Right", "B");
			Assert.Contains(m_seen, s => s.Contains("Please wait.."));
			Frames(60);
			m_game.Dispose();

			Start();
			Open(Strings.TEXT_OPTIONS);
			Assert.Equal(Strings.TEXT_MUSICOFF, Screen[0]);
		}

		[Fact]
		public void Controls_ShowWhatEachButtonDoes()
		{
			Start();
			Open(Strings.TEXT_CONTROLS);
			Assert.Equal(Strings.TEXT_CONTROLS, Screen[0]);
			Assert.Contains(Strings.TEXT_CONTROL_SELECT_CARD, Screen);
			Assert.Contains(Strings.TEXT_CONTROL_PAUSE, Screen);
			BackToMainMenu();
		}

		[Fact]
		public void Credits_Scroll_AndYShowsNoSerialNumberInTrial()
		{
			Start();
			Open(Strings.TEXT_CREDITS);
			int lines = Screen.Count;
			Frames(60);
			Assert.Equal(Strings.TEXT_CLASSICARD, Screen[0]);
			Assert.True(Screen.Count > lines);

			Play("Y");
			Assert.DoesNotContain(m_seen, s => s.Contains(Strings.TEXT_SERIAL_NUMBER_TEXT));
			BackToMainMenu();
		}

		[Fact]
		public void Credits_OncePaid_YShowsTheSerialNumber_AndXTheCreditsAgain()
		{
			StandIn.SetPurchased(true);
			Start();
			Open(Strings.TEXT_CREDITS);
			Play("Y");
			Assert.Equal(Strings.TEXT_SERIAL_NUMBER_TEXT, Screen[0]);
			Assert.Equal(2, Screen.Count);
			Play("X");
			Assert.DoesNotContain(Strings.TEXT_SERIAL_NUMBER_TEXT, Screen);
		}

		[Fact]
		public void BuyNow_OpensTheMarketplace_AndTheGameIsStillInTrialAfterIt()
		{
			Start();
			Open(Strings.TEXT_BUYNOW);
			Assert.True(m_guideSeen);
			Frames(60);
			Assert.Equal(g_mainMenu, Screen);
			Assert.True(GuideEx.IsTrialMode);
		}

		[Fact]
		public void Exit_BAsksToo_AndYesEndsTheProgramAfterTheTrialPromo()
		{
			Start();
			Play("B");
			Assert.Equal(new[] { Strings.TEXT_CONTROL_EXIT_GAME, "YES", "NO" }, Screen.Take(3));
			Play("Down", "A");
			Assert.Equal(g_mainMenu, Screen);

			Open(Strings.TEXT_EXIT);
			Assert.Equal(Strings.TEXT_CONTROL_EXIT_GAME, Screen[0]);
			Play("A");
			// The promo shows for 15 seconds; then no view is left and the game exits.
			Assert.True(Frames(600));
			Assert.Empty(Screen);
			Assert.False(Frames(900));
		}

		[Fact]
		public void Multiplayer_OpensItsMenu()
		{
			Start();
			Open(Strings.TEXT_MULTIPLAYER_GAME);
			Assert.Equal(new[] { Strings.TEXT_QUICKMATCH, Strings.TEXT_CUSTOMMATCH, Strings.TEXT_CREATEGAME, "v8" }, Screen);
			BackToMainMenu();
		}

		[Fact]
		public void SinglePlayer_ChoosesTheGameVariantAndResponseTime_AndShowsHouseRulesAndRules()
		{
			Start();
			Open(Strings.TEXT_SINGLEPLAYER_GAME);
			Assert.Equal(Strings.TEXT_GAMETYPE + ": " + Strings.TEXT_EUCHRE, Screen[0]);
			Assert.Equal(Strings.TEXT_RESPONSETIMELIMIT + ": " + Strings.TEXT_SEC_40, Screen[3]);
			Play("Right", "Down", "Down", "Down", "Right");
			Assert.Equal(Strings.TEXT_GAMETYPE + ": " + Strings.TEXT_HEARTS, Screen[0]);
			Assert.Equal(Strings.TEXT_RESPONSETIMELIMIT + ": " + Strings.TEXT_SEC_50, Screen[3]);

			// The variant opens the house rules; changing a rule makes the variant Custom.
			Play("Up", "Up", "A");
			Assert.Equal(Strings.TEXT_HOUSE_RULES_CAPTION, Screen[0]);
			Assert.Equal(Strings.TEXT_HR_VARIANT + ": " + Strings.TEXT_HR_NORMAL, Screen[1]);
			Play("Down", "Right", "B");
			Assert.Equal(Strings.TEXT_HR_VARIANT + ": " + Strings.TEXT_HR_VARIANT_CUSTOM, Screen[1]);

			Play("Down", "A");
			Assert.Equal(Strings.TEXT_HEARTSRULES, Screen[0]);
			Play("B");
			Assert.Equal(Strings.TEXT_GAMETYPE + ": " + Strings.TEXT_HEARTS, Screen[0]);
			BackToMainMenu();
		}

		[Fact]
		public void SinglePlayer_StartGame_LeavesTheMenuForTheGame()
		{
			Start();
			Open(Strings.TEXT_SINGLEPLAYER_GAME);
			Play("Right", "Down", "Down", "Down", "Down", "A");
			Frames(600);
			Assert.DoesNotContain(Strings.TEXT_START_GAME, Screen);
		}
	}
}
