/*
 * Shared driver and tests for three whist games: Oh Hell, Knockout Whist and Romanian Whist.
 * WhistTable builds a GameWorld from a rule set and house rules and records every rule event. It
 * plays all four seats: StepUntil advances the world one Update at a time until a condition holds,
 * Asked finds the seat waiting for an answer, and AnswerNext gives that seat a bid from Bid,
 * spades as the suite, or its first selectable card. PlayCardsOfRound, PlayRound and
 * PlayMatchRecordingDeals build on AnswerNext, while RunAIMatch runs a whole match on a TheServer
 * whose seats are all AI.
 */
using System;
using System.Collections.Generic;
using ClassicardLib.Client.Model;
using ClassicardLib.Facade.Model;
using ClassicardLib.Facade.Model.Rules;
using ClassicardLib.Server.Model;
using ClassicardLib.Server.Model.Rules;
using ClassicardLib.Server.Net;
using ClassicardLib.Shared.Model;
using Libs.Net.Concepts.Facade;
using Libs.Util.Container;
using Microsoft.Xna.Framework;
using Xunit;

namespace Classicard.Tests.ClassicardLib
{
	/// <summary>
	/// A match of a whist game on a real GameWorld, the test answering for all four players.
	/// </summary>
	class WhistTable
	{
		/// <summary>
		/// Upper bound on updates for a single StepUntil wait and for a whole RunAIMatch.
		/// </summary>
		const int MaxTicks = 400000;

		public GameWorld World;
		/// <summary>
		/// Event ids in the order the rules raised them, used by the Contains and Single checks.
		/// </summary>
		public List<int> Events = new List<int>();

		/// <summary>
		/// The bid a player makes; by default the first bid offered.
		/// </summary>
		public Func<ICommandPlayerSelectBid, BidType> Bid = cmd => cmd.PossibleBids[0];

		public WhistTable(RuleSet ruleSet, RuleSetHouseRules houseRules)
		{
			// The rule set's name doubles as the name passed to RuleSetInfo.
			World = new GameWorld(new ServerConfig(new RuleSetInfo(ruleSet, ruleSet.ToString(), houseRules), true), null);
			// Subscribed before StartGame, so events raised as the game starts are recorded too.
			World.Rules.OnRuleEvent += (rules, eventId, connId) => Events.Add(eventId);
			World.StartGame();
		}

		/// <summary>
		/// Changes the choice of one house rule; tests call it before building the table that reads
		/// these house rules.
		/// </summary>
		public static void SetRule(RuleSetHouseRules houseRules, int rule, int contentId)
		{
			((IRuleSetHouseRuleEx)houseRules.Get(rule)).SetChoice(contentId);
		}

		public void StepUntil(Func<bool> condition)
		{
			// The condition is tested before each update, so a condition already met costs no
			// update; running through all MaxTicks fails the test.
			for (int i = 0; i < MaxTicks; i++)
			{
				if (condition())
					return;
				World.Update();
			}
			Assert.Fail("The match did not get there");
		}

		public IPlayerEx Asked()
		{
			// Checks seats 0 to 3 in order and returns the first with an unanswered command, or
			// null when nobody is waiting.
			for (int i = 0; i < 4; i++)
			{
				ICommand cmd = World.PlayerListEx[i].GetPendingCommand();
				if (cmd != null && !cmd.IsAnswered)
					return World.PlayerListEx[i];
			}
			return null;
		}

		/// <returns>The command answered, or null once the match has ended.</returns>
		public ICommand AnswerNext()
		{
			// Waits until a seat is asked or the match ends; null is returned only when nobody is
			// asked, which after this wait means the match has ended.
			StepUntil(() => Asked() != null || World.State == GameState.MatchEnded);
			IPlayerEx player = Asked();
			if (player == null)
				return null;
			ICommand cmd = player.GetPendingCommand();
			if (cmd is ICommandPlayerSelectBid)
				((ICommandPlayerSelectBid)cmd).SelectBid(Bid((ICommandPlayerSelectBid)cmd));
			else if (cmd is ICommandPlayerSelectSuite)
				((ICommandPlayerSelectSuite)cmd).SelectSuite(CardSuite.Spades);
			else
			{
				// Any other command is taken as a card choice: the first selectable card in hand
				// is played, one card per command.
				ICardListEx hand = player.CardsInHandEx;
				for (int i = 0; i < hand.Count; i++)
				{
					if (hand[i].CanBeSelected)
					{
						((ICommandPlayerSelectCards)cmd).SelectCards(new int[] { hand[i].Id });
						break;
					}
				}
			}
			return cmd;
		}

		/// <summary>
		/// Answers until the last trick of the round is taken, before the round is scored.
		/// </summary>
		public void PlayCardsOfRound()
		{
			// One answer is given before the loop, so the HandsEmpty test below is reached only
			// once the round's play has begun.
			AnswerNext();
			while (true)
			{
				// Waits until a seat is asked or every hand is empty; empty hands mean the last
				// card is down.
				StepUntil(() => Asked() != null || HandsEmpty());
				if (HandsEmpty())
					break;
				AnswerNext();
			}
			// Then waits for the pile to clear, when the last trick has been taken; the round is
			// not scored yet, so tests can still move cards here.
			StepUntil(() => World.PileEx.CardsEx.Count == 0);
		}

		/// <summary>
		/// Plays the round and waits until it is scored.
		/// </summary>
		public void PlayRound()
		{
			// Round rises once the round is scored, so waiting for a larger value waits for the
			// scoring.
			int round = World.Round;
			PlayCardsOfRound();
			StepUntil(() => World.Round > round);
		}

		public IPlayerEx Player(int playerId)
		{
			// Finds the seat whose Id matches; null when none does.
			for (int i = 0; i < 4; i++)
			{
				if (World.PlayerListEx[i].Id == playerId)
					return World.PlayerListEx[i];
			}
			return null;
		}

		public bool HandsEmpty()
		{
			for (int i = 0; i < 4; i++)
			{
				if (World.PlayerListEx[i].CardsInHandEx.Count > 0)
					return false;
			}
			return true;
		}

		/// <returns>The cards each round dealt, read from the hand of the first bidder.</returns>
		public List<int> PlayMatchRecordingDeals()
		{
			List<int> deals = new List<int>();
			ICommand cmd;
			while ((cmd = AnswerNext()) != null)
			{
				// Only the first bid of each round is recorded: Round counts from 0, so
				// deals.Count equals Round just until that round's first bid is seen, and the hand
				// of that bidder gives the deal size.
				if (cmd is ICommandPlayerSelectBid && deals.Count == World.Round)
					deals.Add(Player(cmd.PlayerId).CardsInHandEx.Count);
			}
			return deals;
		}

		/// <summary>
		/// A match on the server, every seat played by its AI.
		/// </summary>
		public static IGame RunAIMatch(RuleSet ruleSet)
		{
			// No gamer connects, so the server's AI plays every seat.
			TheServer server = new TheServer(new ServerConfig(ServerInfo.GetRuleSet(ruleSet), true));
			IGame game = (IGame)server.GetShadowRoot();
			for (int i = 0; i < MaxTicks && game.State != GameState.MatchEnded; i++)
				server.Update();
			// Ending within MaxTicks is part of the check.
			Assert.Equal(GameState.MatchEnded, game.State);
			return game;
		}

		/// <summary>
		/// The winner heads the score board with the highest total.
		/// </summary>
		public static void AssertHighestWins(IGame game)
		{
			int highest = int.MinValue;
			for (int i = 0; i < game.Players.Count; i++)
				highest = Math.Max(highest, game.Players[i].GetPoints(PointType.Round));
			Assert.Equal(highest, game.ScoreBoard.Teams[0].Members[0].GetPoints(PointType.Round));
		}
	}

	public class OhHellTests : IDisposable
	{
		/// <summary>
		/// A fresh instance for each test, so SetRule choices stay within one test.
		/// </summary>
		OhHellHR m_houseRules = new OhHellHR();

		public OhHellTests()
		{
			StandIn.Reset();
		}

		public void Dispose()
		{
			StandIn.Reset();
		}

		[Fact]
		public void AIMatch_RunsToItsEnd_AndTheHighestScoreWins()
		{
			WhistTable.AssertHighestWins(WhistTable.RunAIMatch(RuleSet.OhHell));
		}

		[Theory]
		[InlineData(OhHellHR.ValueScoring.Positive, 0)]
		[InlineData(OhHellHR.ValueScoring.Negative, -1)]
		public void ExactBid_ScoresTenAndATrick_AMissedBidAsTheScoringRuleSays(OhHellHR.ValueScoring scoring, int perMissedTrick)
		{
			WhistTable.SetRule(m_houseRules, (int)OhHellHR.Property.Scoring, (int)scoring);
			WhistTable table = new WhistTable(RuleSet.OhHell, m_houseRules);
			// Every seat bids zero, so a seat with no tricks made its bid and any trick is a miss.
			table.Bid = cmd => BidType.Zero;

			table.PlayRound();

			// Two tricks in the first round: some made their bid of none, some missed it.
			for (int i = 0; i < 4; i++)
			{
				IPlayerEx player = table.World.PlayerListEx[i];
				int tricks = player.TricksEx.Count;
				// Worked: with Negative scoring a seat that took 2 tricks gets -1 × 2 = -2, with
				// Positive it gets 0, and a seat with no tricks gets 10.
				int expected = tricks == 0 ? 10 : perMissedTrick * tricks;
				// Turn and round points match after the first round, since no earlier round added
				// to them.
				Assert.Equal(expected, player.GetPoints(PointType.Turn));
				Assert.Equal(expected, player.GetPoints(PointType.Round));
			}
			Assert.Contains(RuleEvent.RIGHTONBID, table.Events);
			Assert.Contains(RuleEvent.UNDERBID, table.Events);
		}

		[Theory]
		[InlineData(OhHellHR.ValueRounds.Half, new int[] { 2, 3, 4, 5, 6, 7, 8, 9 })]
		[InlineData(OhHellHR.ValueRounds.Reverse, new int[] { 11, 11, 11, 11, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 4, 11 })]
		public void Deal_FollowsTheTableOfTheRoundsRule(OhHellHR.ValueRounds rounds, int[] deals)
		{
			WhistTable.SetRule(m_houseRules, (int)OhHellHR.Property.Rounds, (int)rounds);
			WhistTable table = new WhistTable(RuleSet.OhHell, m_houseRules);

			// The whole sequence is compared, so the number of rounds is checked as well as each
			// deal; Half gives eight rounds of 2 to 9 cards.
			Assert.Equal(deals, table.PlayMatchRecordingDeals());
			Assert.Contains(RuleEvent.WIN, table.Events);
		}
	}

	public class KnockoutWhistTests : IDisposable
	{
		KnockoutWhistHR m_houseRules = new KnockoutWhistHR();

		public KnockoutWhistTests()
		{
			StandIn.Reset();
		}

		public void Dispose()
		{
			StandIn.Reset();
		}

		static int PlayersIn(IGame game)
		{
			// Counts the seats not yet knocked out.
			int count = 0;
			for (int i = 0; i < game.Players.Count; i++)
			{
				if (game.Players[i].PlayerState != PlayerState.GameOver)
					count++;
			}
			return count;
		}

		[Fact]
		public void AIMatch_RunsToItsEnd_WithOnePlayerLeft()
		{
			IGame game = WhistTable.RunAIMatch(RuleSet.KnockoutWhist);

			Assert.Equal(1, PlayersIn(game));
			// The last player left is the one heading the score board.
			Assert.NotEqual(PlayerState.GameOver, game.ScoreBoard.Teams[0].Members[0].PlayerState);
		}

		[Fact]
		public void PlayerWithoutATrick_IsKnockedOut_AndTheLastPlayerStandingWins()
		{
			WhistTable table = new WhistTable(RuleSet.KnockoutWhist, m_houseRules);
			IConstArray<IPlayerEx> players = table.World.PlayerListEx;
			// Stops after the last trick of the first hand, before it is scored, so the tricks can
			// be rearranged below.
			table.PlayCardsOfRound();
			// While the end of the first hand waits, the last player hands his tricks to the first,
			// and the others get a trick of cards from the deck when they took none.
			table.World.MoveCard(players[0].TricksEx.CardsEx, players[3].TricksEx.CardsEx, players[3].TricksEx.CardsEx);
			for (int i = 1; i < 3; i++)
			{
				if (players[i].TricksEx.Count == 0)
					table.World.MoveCard(players[i].TricksEx.CardsEx, table.World.DeckEx.CardsEx, table.World.DeckEx.CardsEx[0]);
			}
			// Scoring the hand finds seat 3 without a trick and knocks it out; seats 1 and 2 were
			// given a trick if they had none, so only seat 3 goes.
			table.StepUntil(() => table.World.Round == 1);

			Assert.Equal(PlayerState.GameOver, players[3].StateEx);
			// Waits until an asked seat holds six cards, a hand dealt after the first; seat 3 has
			// no cards by then.
			table.StepUntil(() => table.Asked() != null && table.Asked().CardsInHandEx.Count == 6);
			Assert.Equal(0, players[3].CardsInHandEx.Count);

			// For the rest of the match, seat 3 is never dealt a card again.
			while (table.AnswerNext() != null)
				Assert.Equal(0, players[3].CardsInHandEx.Count);

			Assert.Equal(1, PlayersIn(table.World));
			Assert.NotEqual(PlayerState.GameOver, table.World.ScoreBoard.Teams[0].Members[0].PlayerState);
			// One WIN event for the whole match, and a knockout event raised on the way.
			Assert.Single(table.Events, RuleEvent.WIN);
			Assert.Contains(RuleEventWhistKnockout.KNOCKOUTTWO, table.Events);
		}
	}

	public class RomanianWhistTests : IDisposable
	{
		RomanianWhistHR m_houseRules = new RomanianWhistHR();

		public RomanianWhistTests()
		{
			StandIn.Reset();
		}

		public void Dispose()
		{
			StandIn.Reset();
		}

		[Fact]
		public void AIMatch_RunsToItsEnd_AndTheHighestScoreWins()
		{
			WhistTable.AssertHighestWins(WhistTable.RunAIMatch(RuleSet.RomanianWhist));
		}

		[Fact]
		public void EasyBrain_BidsAndPlaysOnlyWhatTheRulesAllow()
		{
			WhistTable.SetRule(m_houseRules, (int)RomanianWhistHR.Property.Rounds, (int)RomanianWhistHR.ValueRounds.Half);
			WhistTable table = new WhistTable(RuleSet.RomanianWhist, m_houseRules);
			// The easy brain is wrapped in the firewall with the default brain behind it, the same
			// setup as in the server's firewall test.
			AIBrainFirewall brain = new AIBrainFirewall(new AIBrainRomanianWhistEasy(null), new AIBrainDefault(null));
			DynamicArray<int> selected = new DynamicArray<int>(16);

			while (true)
			{
				table.StepUntil(() => table.Asked() != null || table.World.State == GameState.MatchEnded);
				IPlayerEx player = table.Asked();
				if (player == null)
					break;
				ICommand cmd = player.GetPendingCommand();
				Assert.False(cmd.SYS_HasBeenAskedBefore);
				// The seats are numbered by their index.
				int idx = player.Id;
				// Any command other than a bid is cast to a card choice; a command of any other
				// kind would fail the cast.
				if (cmd is ICommandPlayerSelectBid)
					brain.SelectBid(table.World, idx, (ICommandPlayerSelectBid)cmd);
				else
					brain.SelectCards(table.World, idx, (ICommandPlayerSelectCards)cmd, selected);
			}
			// A match played by the easy brain must still end with the highest score heading the
			// board.
			WhistTable.AssertHighestWins(table.World);
		}

		[Fact]
		public void ExactBid_ScoresFiveAndATrick_AMissedBidLosesAPointATrick()
		{
			WhistTable table = new WhistTable(RuleSet.RomanianWhist, m_houseRules);
			// Every bid is zero: a seat without tricks made its bid, and any other seat missed it.
			table.Bid = cmd => BidType.Zero;

			table.PlayRound();

			for (int i = 0; i < 4; i++)
			{
				IPlayerEx player = table.World.PlayerListEx[i];
				int tricks = player.TricksEx.Count;
				// Worked: no tricks gives 5, and three tricks give -3.
				Assert.Equal(tricks == 0 ? 5 : -tricks, player.GetPoints(PointType.Round));
			}
		}

		[Fact]
		public void LastBidder_MayNotMakeTheBidsAddUpToTheTricks()
		{
			WhistTable table = new WhistTable(RuleSet.RomanianWhist, m_houseRules);
			List<ICommandPlayerSelectBid> bids = new List<ICommandPlayerSelectBid>();
			table.Bid = cmd =>
			{
				bids.Add(cmd);
				return BidType.One;
			};
			// Answers commands until four bids are collected, which is the whole first bidding
			// round.
			while (bids.Count < 4)
				table.AnswerNext();

			// Five cards and three bids of one: the dealer may bid anything but two.
			Assert.True(table.Player(bids[3].PlayerId).IsDealer);
			// Five cards allow bids from zero to five, six choices for the first bidder.
			Assert.Equal(6, bids[0].PossibleBids.Count);
			List<BidType> last = new List<BidType>();
			for (int i = 0; i < bids[3].PossibleBids.Count; i++)
				last.Add(bids[3].PossibleBids[i]);
			// Two is left out, since 1 + 1 + 1 + 2 would equal the five tricks.
			Assert.Equal(new List<BidType> { BidType.Zero, BidType.One, BidType.Three, BidType.Four, BidType.Five }, last);
		}

		[Theory]
		[InlineData(RomanianWhistHR.ValueRounds.Half, new int[] { 5, 5, 5, 5, 5, 5 })]
		[InlineData(RomanianWhistHR.ValueRounds.Reverse, new int[] { 13, 13, 13, 13, 13, 12, 11, 10, 9, 8, 7, 6, 5 })]
		public void Deal_FollowsTheTableOfTheRoundsRule_UpToTheCardsOfTheDeck(RomanianWhistHR.ValueRounds rounds, int[] deals)
		{
			WhistTable.SetRule(m_houseRules, (int)RomanianWhistHR.Property.Rounds, (int)rounds);
			WhistTable table = new WhistTable(RuleSet.RomanianWhist, m_houseRules);

			// Half deals 5 cards for six rounds; Reverse deals 13 five times, then one card fewer
			// each round down to 5.
			Assert.Equal(deals, table.PlayMatchRecordingDeals());
		}
	}
}
