/*
 * Drives a Hearts TheServer frame by frame to check a whole AI match, the firewall that replaces
 * an AI brain which throws, seat handover as gamers connect and leave, the developer-presence rule
 * events, and the AFK timeout. Tests read the game through the server's shadow root and advance it
 * only with Update, so every wait is a bounded loop of updates. TestGamer and ThrowingBrain give
 * the server and the firewall controlled inputs, and PassSeconds reaches private timestamp fields
 * by reflection to fake elapsed time without waiting.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using ClassicardLib.Client.Model;
using ClassicardLib.Facade.Model;
using ClassicardLib.Facade.Model.Rules;
using ClassicardLib.Server.Net;
using ClassicardLib.Shared.Model;
using Libs.Net;
using Libs.Net.Concepts.Facade;
using Libs.Util.Container;
using Microsoft.Xna.Framework;
using Xunit;

namespace Classicard.Tests.ClassicardLib
{
	/// <summary>
	/// A gamer as the network hands it to the server.
	/// </summary>
	class TestGamer : IVirtualGamer
	{
		public byte ConnId { get; set; }
		public string Gamertag { get; set; }
		/// <summary>
		/// Set by Disconnect, so a test can see whether the server dropped this gamer.
		/// </summary>
		public bool WasDisconnected;

		public void Disconnect()
		{
			WasDisconnected = true;
		}
	}

	/// <summary>
	/// A brain that throws on every card choice; its replacement answers through the default
	/// brain. Both write what they did to a shared log.
	/// </summary>
	class ThrowingBrain : IAIBrain
	{
		/// <summary>
		/// Shared with the instance that NewInstance returns, so one list records the calls made on
		/// both brains, in order.
		/// </summary>
		public List<string> Log;
		public bool Throws = true;
		/// <summary>
		/// Only the non-throwing instance calls through to this default brain to answer.
		/// </summary>
		AIBrainDefault m_default = new AIBrainDefault(null);

		public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, DynamicArray<int> selectedCards)
		{
			// The entry is logged before the throw, so a failed call still shows in the log.
			Log.Add(Throws ? "threw" : "answered");
			if (Throws)
				throw new InvalidOperationException("broken brain");
			m_default.SelectCards(game, playerIdx, cmd, selectedCards);
		}

		public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd) { }
		public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd) { }

		public IAIBrain NewInstance()
		{
			return new ThrowingBrain { Log = Log, Throws = false };
		}
	}

	public class ServerTests : IDisposable
	{
		/// <summary>
		/// A Hearts match takes some 4000 updates a round (DESIGN §6 ticks); no match needs 50
		/// rounds.
		/// </summary>
		const int MaxFrames = 200000;

		public ServerTests()
		{
			StandIn.Reset();
		}

		public void Dispose()
		{
			StandIn.Reset();
		}

		static TheServer NewHeartsServer()
		{
			return new TheServer(new ServerConfig(ServerInfo.GetRuleSet(RuleSet.Hearts), true));
		}

		/// <summary>
		/// Updates the server until the seat has a command waiting for an answer.
		/// </summary>
		static ICommand WaitForCommand(TheServer server, IGame game, int playerIdx)
		{
			// The pending command is checked before each update, so a command already waiting is
			// returned without advancing the game; null after MaxFrames updates means no command
			// came.
			for (int i = 0; i < MaxFrames; i++)
			{
				ICommand cmd = game.Players[playerIdx].GetPendingCommand();
				if (cmd != null && !cmd.IsAnswered)
					return cmd;
				server.Update();
			}
			return null;
		}

		[Fact]
		public void HeartsMatchWithFourAISeats_RunsFromTheLobbyToItsEnd_AndTheWinnerHasTheLowestScore()
		{
			TheServer server = NewHeartsServer();
			IGame game = (IGame)server.GetShadowRoot();
			Assert.Equal(GameState.Lobby, game.State);

			// No gamer connects, so every seat stays AI-controlled and the match must reach
			// MatchEnded within MaxFrames updates.
			for (int i = 0; i < MaxFrames && game.State != GameState.MatchEnded; i++)
				server.Update();

			Assert.Equal(GameState.MatchEnded, game.State);
			int lowest = int.MaxValue;
			for (int i = 0; i < game.Players.Count; i++)
			{
				Assert.True(game.Players[i].IsAIControlled);
				lowest = Math.Min(lowest, game.Players[i].GetPoints(PointType.Round));
			}
			// The first member of the first team on the score board must hold the lowest round
			// score.
			Assert.Equal(lowest, game.ScoreBoard.Teams[0].Members[0].GetPoints(PointType.Round));
		}

		[Fact]
		public void BrainThatThrows_IsReplacedByTheFirewall_AndTheCommandIsStillAnswered()
		{
			TheServer server = NewHeartsServer();
			IGame game = (IGame)server.GetShadowRoot();
			List<string> log = new List<string>();
			// The throwing brain is wrapped with a default brain as its fallback.
			AIBrainFirewall firewall = new AIBrainFirewall(new ThrowingBrain { Log = log }, new AIBrainDefault(null));
			DynamicArray<int> selected = new DynamicArray<int>(16);

			ICommandPlayerSelectCards first = (ICommandPlayerSelectCards)WaitForCommand(server, game, 0);
			firewall.SelectCards(game, 0, first, selected);
			Assert.True(first.IsAnswered);

			ICommandPlayerSelectCards second = (ICommandPlayerSelectCards)WaitForCommand(server, game, 0);
			firewall.SelectCards(game, 0, second, selected);
			Assert.True(second.IsAnswered);
			// Only two entries: the first command was answered without another logged call, and
			// the second went to the replacement from NewInstance, which answered instead of
			// throwing.
			Assert.Equal(new List<string> { "threw", "answered" }, log);
		}

		[Fact]
		public void JoiningGamer_TakesAnAISeat_LeavingGivesItBack_ReturningGetsTheSameSeat()
		{
			TheServer server = NewHeartsServer();
			IGame game = (IGame)server.GetShadowRoot();
			TestGamer anna = new TestGamer { ConnId = 3, Gamertag = "Anna" };
			TestGamer ben = new TestGamer { ConnId = 4, Gamertag = "Ben" };

			// Connecting gamers take seats from index 0 in order, taking them from the AI; seat 2
			// stays with the AI.
			server.OnConnect(anna);
			server.OnConnect(ben);
			Assert.False(game.Players[0].IsAIControlled);
			Assert.Equal(3, game.Players[0].ConnId);
			Assert.Equal(4, game.Players[1].ConnId);
			Assert.True(game.Players[2].IsAIControlled);

			server.OnDisconnect(anna);
			Assert.True(game.Players[0].IsAIControlled);
			// On leaving, the seat goes back to the AI and its ConnId reads 255.
			Assert.Equal(255, game.Players[0].ConnId);

			// A gamer with the same gamertag but a new connection gets seat 0 back, not the AI
			// seat 2.
			server.OnConnect(new TestGamer { ConnId = 7, Gamertag = "Anna" });
			Assert.Equal(7, game.Players[0].ConnId);
			Assert.True(game.Players[2].IsAIControlled);
		}

		/// <summary>
		/// Moves the server's developer clocks (the last refresh, each seat's arrival) back by
		/// that many seconds, as if that time had passed.
		/// </summary>
		static void PassSeconds(TheServer server, int seconds)
		{
			// m_gamers on the server and m_timestamp on the server and on each record are private;
			// renaming either makes GetField return null, and this helper then fails at run time.
			BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance;
			List<object> clocks = new List<object> { server };
			foreach (object rec in (IEnumerable)typeof(TheServer).GetField("m_gamers", flags).GetValue(server))
				clocks.Add(rec);
			foreach (object clock in clocks)
			{
				FieldInfo timestamp = clock.GetType().GetField("m_timestamp", flags);
				// Moving a timestamp back by n seconds looks, to the server's next Update, like n
				// seconds having passed since it was set.
				timestamp.SetValue(clock, ((DateTime)timestamp.GetValue(clock)).AddSeconds(-seconds));
			}
			// One Update lets the server act on the shifted clocks.
			server.Update();
		}

		[Fact]
		public void DeveloperHost_GivesEachGuestTheDeveloperEventsOnce_WhenFullyConnected_AndNoneWhileInvisible()
		{
			TheServer server = new TheServer(new ServerConfig(ServerInfo.GetRuleSet(RuleSet.Hearts), false));
			IGame game = (IGame)server.GetShadowRoot();
			List<string> events = new List<string>();
			// Each event is logged as connection id, colon, event id, so the checks see who
			// received which event.
			game.Rules.OnRuleEvent += (rules, eventId, connId) => events.Add(connId + ":" + eventId);
			server.OnConnect(new TestGamer { ConnId = 1, Gamertag = "mintfalcon" });
			server.OnConnect(new TestGamer { ConnId = 2, Gamertag = "Anna" });
			// Of the two connections, only the first gamertag is recognised as the developer's.
			Assert.True(game.Players[0].IsDeveloper);
			Assert.False(game.Players[1].IsDeveloper);

			// Nothing before the guest is fully connected, nor while the developer is invisible.
			server.Update();
			game.Players[0].SYS_SetInvisible(true);
			PassSeconds(server, 40);
			Assert.Empty(events);

			game.Players[0].SYS_SetInvisible(false);
			PassSeconds(server, 20);
			// After 20 seconds with the developer visible, guest 2 gets both events in this order;
			// another 20 seconds add nothing, so each guest receives them only once.
			string[] met = new[] { "2:" + RuleEvent.THE_CAKE_IS_REAL, "2:" + RuleEvent.A_SLICE_OF_HEAVEN };
			Assert.Equal(met, events);
			PassSeconds(server, 20);
			Assert.Equal(met, events);

			// A newcomer meets the guest who has met the developer, who is invisible again.
			game.Players[0].SYS_SetInvisible(true);
			server.OnConnect(new TestGamer { ConnId = 3, Gamertag = "Ben" });
			PassSeconds(server, 40);
			// Skip(2) leaves out the events guest 2 already received, so only the newcomer's
			// single event is compared.
			Assert.Equal(new[] { "3:" + RuleEvent.THERE_MIGHT_BE_CAKE }, events.Skip(2));
		}

		[Fact]
		public void AFKPlayersCommand_IsAnsweredByTheAI_WhenItsTimeRunsOut()
		{
			TheServer server = NewHeartsServer();
			IGame game = (IGame)server.GetShadowRoot();
			server.OnConnect(new TestGamer { ConnId = 3, Gamertag = "Anna" });

			ICommand cmd = WaitForCommand(server, game, 0);
			((GameWorldBase)game).ResponseTimeLimit = 1;
			// The limit is set through the GameWorldBase cast once the command is pending; 120
			// quick updates still leave the command unanswered, because the limit runs on elapsed
			// time, not on frames.
			for (int i = 0; i < 120; i++)
				server.Update();
			Assert.False(cmd.IsAnswered);
			Assert.False(game.Players[0].IsAFK);

			// Sleeping 1.1 seconds passes the limit of 1, so the next Update has the AI answer and
			// flags the seat AFK.
			Thread.Sleep(1100);
			server.Update();
			Assert.True(cmd.IsAnswered);
			Assert.True(game.Players[0].IsAFK);
		}
	}
}
