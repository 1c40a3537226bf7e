/*
 * Drives a whole Game1 by feeding pad lines to StandIn and ticking the game until they are used
 * up. It checks the pause menu of a single-player Euchre game: going back to play, turning on
 * developer mode with a pad sequence, viewing house rules that cannot be changed, and leaving
 * through a yes/no question back to the starting menu. Each test begins with StartGameAndPause,
 * which builds the game and asserts it reached the pause menu, so later steps can count presses
 * from that screen. The constructor and Dispose set and restore process-wide state that every test
 * shares: environment variables, the controlling player, developer mode and house rules.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using ClassicardLib.Client.Model;
using ClassicardLib.Client.View;
using ClassicardLib.Properties;
using ClassicardLib.Shared.Model;
using Libs.Util;
using Microsoft.Xna.Framework;
using Xunit;

namespace Classicard.Tests.Classicard
{
	/// <summary>
	/// The pause menu of a single-player game started from the menu, as a player meets it through
	/// Game1 and the stand-in.
	/// </summary>
	public class PauseMenuTests : IDisposable
	{
		/// <summary>
		/// A fresh folder name for each test instance, so saves from one test never reach another;
		/// Dispose deletes it.
		/// </summary>
		string m_storageDir = Path.Combine(Path.GetTempPath(), "classicard-pause-" + Guid.NewGuid().ToString("N"));
		/// <summary>
		/// The earlier values are kept so Dispose can put the environment back for tests that run
		/// afterwards.
		/// </summary>
		string m_oldStorageDir = Environment.GetEnvironmentVariable("XNA_STORAGE_DIR");
		string m_oldGamertag = Environment.GetEnvironmentVariable("XNA_GAMERTAG");
		Game1 m_game;

		public PauseMenuTests()
		{
			StandIn.Reset();
			InputConfig.SYS_ClearControllingPlayer();
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_storageDir);
		}

		public void Dispose()
		{
			if (m_game != null)
				m_game.Dispose();
			// House rules live on the shared rule sets rather than on one game, so each set is put
			// back to its default variant in case a test altered it.
			ISupportedRuleSets ruleSets = ServerInfo.GetSupportedRuleSets();
			for (int i = 0; i < ruleSets.Count; i++)
				ruleSets[i].HouseRules.VariantSetDefault();
			InputConfig.SYS_ClearControllingPlayer();
			Config.SYS_DevMode = false;
			Environment.SetEnvironmentVariable("XNA_GAMERTAG", m_oldGamertag);
			StandIn.Reset();
			Environment.SetEnvironmentVariable("XNA_STORAGE_DIR", m_oldStorageDir);
			if (Directory.Exists(m_storageDir))
				Directory.Delete(m_storageDir, true);
		}

		IList<string> Screen { get { return StandIn.ScreenText; } }

		/// <summary>
		/// Ticks until StandIn has taken every line, then 120 more ticks so menus and views finish
		/// changing before the test reads the screen.
		/// </summary>
		void Play(params string[] lines)
		{
			StandIn.Input(lines);
			while (StandIn.InputPending)
				m_game.Tick();
			for (int i = 0; i < 120; i++)
				m_game.Tick();
		}

		/// <summary>
		/// From the start past the trial notice to a single-player game of Euchre, paused.
		/// </summary>
		void StartGameAndPause()
		{
			m_game = new Game1();
			Play("180", "A");
			Play("A");
			// The top line names the game type, which shows the start menu was reached before the
			// test navigates into the game.
			Assert.Equal(Strings.TEXT_GAMETYPE + ": " + Strings.TEXT_EUCHRE, Screen[0]);
			Play("Down", "Down", "Down", "Down", "A", "300", "Start");
			// The pause menu lists exactly these seven entries in this order, and the tests below
			// count their Up and Down presses from it.
			Assert.Equal(new[] { Strings.TEXT_RETURN_TO_GAME, Strings.TEXT_BUYNOW, Strings.TEXT_OPTIONS, Strings.TEXT_HOUSE_RULES,
				Strings.TEXT_RULES, Strings.TEXT_CONTROLS, Strings.TEXT_LEAVE_GAME }, Screen);
		}

		[Fact]
		public void Start_Pauses_AndReturnGoesBackToTheGame()
		{
			StartGameAndPause();
			Play("A");
			Assert.DoesNotContain(Strings.TEXT_RETURN_TO_GAME, Screen);
			Play("Start");
			Assert.Contains(Strings.TEXT_LEAVE_GAME, Screen);
		}

		[Theory]
		[InlineData("mintfalcon", true)]
		[InlineData("Player1", false)]
		public void DeveloperSequence_InGame_TurnsDeveloperModeOn_ForADevelopersGamertagOnly(string gamertag, bool bDeveloper)
		{
			Environment.SetEnvironmentVariable("XNA_GAMERTAG", gamertag);
			StandIn.Reset();
			StartGameAndPause();
			Play("A");
			// The developer pad sequence is entered during play, then Start pauses again so the
			// menu can be checked.
			Play("LeftTrigger", "LeftTrigger", "LeftTrigger", "LeftTrigger", "BigButton", "BigButton", "Start");
			Assert.Contains(Strings.TEXT_LEAVE_GAME, Screen);
			// A lone "D" line appears on the pause screen only when the sequence switched
			// developer mode on.
			Assert.Equal(bDeveloper, Screen.Contains("D"));
			Play("Y");
			// Y opens a screen topped by the auto-play setting only in developer mode.
			Assert.Equal(bDeveloper, Screen[0] == "Auto play: Off");
		}

		[Fact]
		public void HouseRules_ShowTheGamesRules_AndCannotBeChanged()
		{
			StartGameAndPause();
			Play("Down", "Down", "Down", "A");
			Assert.Equal(Strings.TEXT_HOUSE_RULES_CAPTION, Screen[0]);
			string variant = Strings.TEXT_HR_VARIANT + ": " + Strings.TEXT_HR_EUCHRE_VARIANT_NORTH_AMERICAN;
			Assert.Equal(variant, Screen[1]);
			// These presses try to change the variant, and the unchanged line afterwards shows the
			// rules are read-only while a game runs.
			Play("Right", "Down", "Right", "A");
			Assert.Equal(variant, Screen[1]);
			Play("B");
			Assert.Contains(Strings.TEXT_LEAVE_GAME, Screen);
		}

		[Fact]
		public void LeaveGame_AsksFirst_ThenReturnsToTheMenuThatStartedIt_WithTheMenuMusic()
		{
			StartGameAndPause();
			// The audio manager is reached through Game1's private services field by reflection.
			GameBaseServices services = (GameBaseServices)typeof(Game1).GetField("m_baseServices", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(m_game);
			Assert.True(services.AudioMgr.isPlaying(services.SoundEffects.music2Id));
			// Focus starts on Return to Game, so one Up wraps to the last entry, Leave Game, and A
			// opens the yes/no question.
			Play("Up", "A");
			Assert.Equal(new[] { Strings.TEXT_LEAVE_GAME, "YES", "NO" }, Screen);
			// Down moves to NO, and answering it closes the question and leaves the pause menu in
			// place.
			Play("Down", "A");
			Assert.Contains(Strings.TEXT_LEAVE_GAME, Screen);

			// Focus is still on Leave Game after NO, so A asks again and the next A takes YES, the
			// first answer.
			Play("A");
			Play("A", "300");
			Assert.Equal(Strings.TEXT_GAMETYPE + ": " + Strings.TEXT_EUCHRE, Screen[0]);
			// Back on the start menu, its music has replaced the in-game track.
			Assert.True(services.AudioMgr.isPlaying(services.SoundEffects.music1Id));
			Assert.False(services.AudioMgr.isPlaying(services.SoundEffects.music2Id));
		}
	}
}
