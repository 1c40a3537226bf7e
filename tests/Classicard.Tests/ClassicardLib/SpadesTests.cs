/*
 * Checks Spades scoring and play rules on a GameWorld driven by MatchDriver. Each scoring test
 * fixes every player's bid and trick count for one round, then reads the round points once round 1
 * begins. Bids and trick counts are given by player index, and house rules are changed on
 * m_houseRules before the MatchDriver that uses them is built.
 */
using System;
using System.Collections.Generic;
using ClassicardLib.Facade.Model;
using ClassicardLib.Facade.Model.Rules;
using ClassicardLib.Server.Model;
using ClassicardLib.Server.Model.Rules;
using Microsoft.Xna.Framework;
using Xunit;

namespace Classicard.Tests.ClassicardLib
{
	/// <summary>
	/// Spades on a real GameWorld (the Normal variant: everyone plays alone), the test bidding
	/// and playing for all four players.
	/// </summary>
	public class SpadesTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance of the test class for each test, so a rule set here never
		/// carries into another test.
		/// </summary>
		SpadesHR m_houseRules = new SpadesHR();
		MatchDriver m_match;

		public SpadesTests()
		{
			StandIn.Reset();
		}

		public void Dispose()
		{
			StandIn.Reset();
		}

		/// <summary>
		/// Bids for each player, plays the round, and gives each player that many tricks before
		/// the round is scored.
		/// </summary>
		void PlayScoredRound(BidType[] bids, int[] tricks)
		{
			m_match = new MatchDriver(RuleSet.Spades, m_houseRules);
			m_match.PlayRound(52, (idx, cmd) => bids[idx]);
			m_match.SetTricks(tricks);
			// Round becomes 1 once the first round has been scored, so the points are final here.
			m_match.StepUntil(() => m_match.World.Round == 1);
		}

		int Points(int idx)
		{
			return m_match.Player(idx).GetPoints(PointType.Round);
		}

		[Fact]
		public void AIMatch_RunsToItsEnd_AndTheHighestScoreWins()
		{
			IGame game = MatchDriver.PlayAIMatch(RuleSet.Spades);

			int highest = int.MinValue;
			for (int i = 0; i < game.Players.Count; i++)
				highest = Math.Max(highest, game.Players[i].GetPoints(PointType.Round));
			Assert.Equal(highest, game.ScoreBoard.Teams[0].Members[0].GetPoints(PointType.Round));
		}

		[Fact]
		public void Contract_MadeScores10ATrick_MissedLosesThem_AndOvertricksAreBags()
		{
			// Worked: bid 3 and took 3 gives 30; bid 4 and took 2 gives -40; bid 2 and took 5
			// gives 20 plus 3 bags; bid 3 and took 3 gives 30; the tricks add up to 13.
			PlayScoredRound(new[] { BidType.Three, BidType.Four, BidType.Two, BidType.Three }, new[] { 3, 2, 5, 3 });

			Assert.Equal(30, Points(0));
			Assert.Equal(-40, Points(1));
			Assert.Equal(20 + 3, Points(2));
			Assert.Equal(3, m_match.Player(2).GetPoints(PointType.Sandbags));
			Assert.Equal(30, Points(3));
			Assert.Contains(RuleEvent.RIGHTONBID, m_match.Events);
			Assert.Contains(RuleEvent.UNDERBID, m_match.Events);
			Assert.Contains(RuleEvent.OVERBID, m_match.Events);
		}

		[Fact]
		public void FailedNil_LosesItsValue_ItsTricksCountingAsBags()
		{
			// Player 3 bid nil and took 2: -100 for the nil plus 2 bags; player 2 bid 4 and took
			// 3, losing 40.
			PlayScoredRound(new[] { BidType.Four, BidType.Four, BidType.Four, BidType.Nil }, new[] { 4, 4, 3, 2 });

			Assert.Equal(-100 + 2, Points(3));
			Assert.Equal(-40, Points(2));
		}

		[Fact]
		public void Bags_ReachingTheSandbaggingLimit_CostThePenalty()
		{
			MatchDriver.SetRule(m_houseRules, SpadesHR.Property.Sandbagging, (int)SpadesHR.ValueSandbagging.Bags4);

			// Player 0 bids 1 and takes 6: 10 for the bid plus 5 bags; 5 bags reach the limit of
			// 4, which costs 100 and leaves 1 bag.
			PlayScoredRound(new[] { BidType.One, BidType.Three, BidType.Two, BidType.Two }, new[] { 6, 3, 2, 2 });

			Assert.Equal(10 + 5 - 100, Points(0));
			Assert.Equal(1, m_match.Player(0).GetPoints(PointType.Sandbags));
			Assert.Contains(RuleEventSpades.SANDBAGGED, m_match.Events);
		}

		[Fact]
		public void BreakingSpades_NoSpadeIsLedBeforeOneIsPlayed()
		{
			m_match = new MatchDriver(RuleSet.Spades, m_houseRules);
			bool bBroken = false;
			int checkedLeads = 0;
			// The test plays every card itself, so bBroken follows each card played; a bid means a
			// new round, where spades start unbroken again.
			while (m_match.World.Round < 2)
			{
				IPlayerEx player = m_match.NextAsked();
				if (player.GetPendingCommand() is ICommandPlayerSelectBid bid)
				{
					bid.SelectBid(BidType.Three);
					bBroken = false;
					continue;
				}
				List<ICardEx> hand = MatchDriver.Cards(player.CardsInHandEx);
				// Only a lead with spades unbroken and a hand holding both spades and other suits
				// is checked; a hand of only spades, or of no spades, is left out.
				if (m_match.World.PileEx.CardsEx.Count == 0 && !bBroken
					&& hand.Exists(c => c.Suite == CardSuite.Spades) && hand.Exists(c => c.Suite != CardSuite.Spades))
				{
					Assert.DoesNotContain(MatchDriver.Selectable(player), c => c.Suite == CardSuite.Spades);
					checkedLeads++;
				}
				// Always plays the first card offered, which on a checked lead is never a spade.
				ICardEx card = MatchDriver.Selectable(player)[0];
				bBroken |= card.Suite == CardSuite.Spades;
				((ICommandPlayerSelectCards)player.GetPendingCommand()).SelectCards(new int[] { card.Id });
			}
			// Makes sure at least one lead was actually checked.
			Assert.True(checkedLeads > 0);
		}
	}
}
