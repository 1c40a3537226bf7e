using System;
using System.Collections.Generic;
using System.Threading;
using ClassicardLib.Client.Model;
using ClassicardLib.Facade.Model;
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
		public List<string> Log;
		public bool Throws = true;
		AIBrainDefault m_default = new AIBrainDefault(null);

		public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, DynamicArray<int> selectedCards)
		{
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

			for (int i = 0; i < MaxFrames && game.State != GameState.MatchEnded; i++)
				server.Update();

			Assert.Equal(GameState.MatchEnded, game.State);
			int lowest = int.MaxValue;
			for (int i = 0; i < game.Players.Count; i++)
			{
				Assert.True(game.Players[i].IsAIControlled);
				lowest = Math.Min(lowest, game.Players[i].GetPoints(PointType.Round));
			}
			Assert.Equal(lowest, game.ScoreBoard.Teams[0].Members[0].GetPoints(PointType.Round));
		}

		[Fact]
		public void BrainThatThrows_IsReplacedByTheFirewall_AndTheCommandIsStillAnswered()
		{
			TheServer server = NewHeartsServer();
			IGame game = (IGame)server.GetShadowRoot();
			List<string> log = new List<string>();
			AIBrainFirewall firewall = new AIBrainFirewall(new ThrowingBrain { Log = log }, new AIBrainDefault(null));
			DynamicArray<int> selected = new DynamicArray<int>(16);

			ICommandPlayerSelectCards first = (ICommandPlayerSelectCards)WaitForCommand(server, game, 0);
			firewall.SelectCards(game, 0, first, selected);
			Assert.True(first.IsAnswered);

			ICommandPlayerSelectCards second = (ICommandPlayerSelectCards)WaitForCommand(server, game, 0);
			firewall.SelectCards(game, 0, second, selected);
			Assert.True(second.IsAnswered);
			Assert.Equal(new List<string> { "threw", "answered" }, log);
		}

		[Fact]
		public void JoiningGamer_TakesAnAISeat_LeavingGivesItBack_ReturningGetsTheSameSeat()
		{
			TheServer server = NewHeartsServer();
			IGame game = (IGame)server.GetShadowRoot();
			TestGamer anna = new TestGamer { ConnId = 3, Gamertag = "Anna" };
			TestGamer ben = new TestGamer { ConnId = 4, Gamertag = "Ben" };

			server.OnConnect(anna);
			server.OnConnect(ben);
			Assert.False(game.Players[0].IsAIControlled);
			Assert.Equal(3, game.Players[0].ConnId);
			Assert.Equal(4, game.Players[1].ConnId);
			Assert.True(game.Players[2].IsAIControlled);

			server.OnDisconnect(anna);
			Assert.True(game.Players[0].IsAIControlled);
			Assert.Equal(255, game.Players[0].ConnId);

			server.OnConnect(new TestGamer { ConnId = 7, Gamertag = "Anna" });
			Assert.Equal(7, game.Players[0].ConnId);
			Assert.True(game.Players[2].IsAIControlled);
		}

		[Fact]
		public void AFKPlayersCommand_IsAnsweredByTheAI_WhenItsTimeRunsOut()
		{
			TheServer server = NewHeartsServer();
			IGame game = (IGame)server.GetShadowRoot();
			server.OnConnect(new TestGamer { ConnId = 3, Gamertag = "Anna" });

			ICommand cmd = WaitForCommand(server, game, 0);
			((GameWorldBase)game).ResponseTimeLimit = 1;
			for (int i = 0; i < 120; i++)
				server.Update();
			Assert.False(cmd.IsAnswered);
			Assert.False(game.Players[0].IsAFK);

			Thread.Sleep(1100);
			server.Update();
			Assert.True(cmd.IsAnswered);
			Assert.True(game.Players[0].IsAFK);
		}
	}
}
