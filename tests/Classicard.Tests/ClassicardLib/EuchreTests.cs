/*
 * Plays Euchre rounds through MatchDriver on a real GameWorld and checks how the bowers rank, how
 * rounds score and the stick-the-dealer rule. The scoring tests go through PlayScoredRound. It
 * lets one seat order up, plays the round's cards, and then uses SetTricks to overwrite every
 * trick pile before the round is scored, so the points depend only on the counts passed in. The
 * bower test sets m_match itself and places chosen cards with PlayToPile.
 */
using System;
using ClassicardLib.Facade.Model;
using ClassicardLib.Facade.Model.Rules;
using ClassicardLib.Server.Model;
using ClassicardLib.Server.Model.Rules;
using ClassicardLib.Server.Model.Rules.Util;
using Microsoft.Xna.Framework;
using Xunit;

namespace Classicard.Tests.ClassicardLib
{
	/// <summary>
	/// Euchre on a real GameWorld (the North American variant: 24 cards), the test bidding and
	/// playing for all four players.
	/// </summary>
	public class EuchreTests : IDisposable
	{
		/// <summary>
		/// The stick-the-dealer test changes this object, so a rule counts only if it is set before
		/// a MatchDriver is built from it.
		/// </summary>
		EuchreHR m_houseRules = new EuchreHR();
		MatchDriver m_match;

		/// <summary>
		/// The reset runs at construction and at disposal, so no test starts from StandIn state
		/// that another test left behind.
		/// </summary>
		public EuchreTests()
		{
			StandIn.Reset();
		}

		public void Dispose()
		{
			StandIn.Reset();
		}

		/// <summary>
		/// The first player asked orders the card up with the bid; the round is played and each
		/// player gets that many tricks before it is scored.
		/// </summary>
		/// <returns>The maker's index.</returns>
		int PlayScoredRound(BidType orderUp, int[] tricksFromMaker)
		{
			m_match = new MatchDriver(RuleSet.Euchre, m_houseRules);
			int maker = RuleHelper.IndexOfPlayer(m_match.World, m_match.NextAsked());
			// 20 plays is five tricks of four cards. 15 is five tricks of three, because the
			// maker's partner sits out when going alone.
			m_match.PlayRound(orderUp == BidType.GoAlone ? 15 : 20, (idx, cmd) => idx == maker ? orderUp : BidType.Pass);
			int[] tricks = new int[4];
			// The counts are given in seat order from the maker. For example, with maker 2 and
			// {1,2,1,1}, seat 2 gets 1, seat 3 gets 2, seat 0 gets 1 and seat 1 gets 1.
			for (int i = 0; i < 4; i++)
				tricks[(maker + i) % 4] = tricksFromMaker[i];
			m_match.SetTricks(tricks);
			// The tricks are moved while the round's end waits, so scoring counts them and not the
			// tricks actually played.
			m_match.StepUntil(() => m_match.World.Round == 1);
			return maker;
		}

		int Points(int idx)
		{
			// The modulo lets callers pass maker+1 to maker+3 without wrapping the seat
			// themselves.
			return m_match.Player(idx % 4).GetPoints(PointType.Round);
		}

		/// <summary>
		/// Takes the card out of whoever holds it and plays it for the player.
		/// </summary>
		void PlayToPile(int playerIdx, ICardEx card)
		{
			GameWorld world = m_match.World;
			ICardListEx hand = m_match.Player(playerIdx).CardsInHandEx;
			ICardListEx holder = world.DeckEx.CardsEx;
			// If no hand holds the card, it is taken from the deck.
			for (int i = 0; i < 4; i++)
			{
				if (MatchDriver.Cards(m_match.Player(i).CardsInHandEx).Contains(card))
					holder = m_match.Player(i).CardsInHandEx;
			}
			// MoveCard takes the destination first, so the card goes into the player's hand and
			// then from that hand onto the pile.
			world.MoveCard(hand, holder, card);
			world.MoveCard(world.PileEx.CardsEx, hand, card);
		}

		[Fact]
		public void AIMatch_RunsToItsEnd_AndATeamReachesTheTarget()
		{
			IGame game = MatchDriver.PlayAIMatch(RuleSet.Euchre);

			Assert.True(game.ScoreBoard.Teams[0].Members[0].GetPoints(PointType.Round) >= 10);
		}

		[Fact]
		public void RightBower_OutranksTheLeft_AndBothOutrankTheAceOfTrump()
		{
			m_match = new MatchDriver(RuleSet.Euchre, m_houseRules);
			m_match.AnswerUntilPlay((idx, cmd) => BidType.Accept);
			CardSuite trump = m_match.World.Rules.TrumpSuite;
			ICardEx right = null, left = null, ace = null;
			foreach (ICardEx card in MatchDriver.Cards(m_match.World.DeckEx.AllCardsEx))
			{
				// The left bower is the other jack whose rule-based suit is trump. The NotNull
				// assert below stops the test if the rules gave no jack that suit.
				if (card.TypeId == CardTypeId.Jack && card.Suite == trump)
					right = card;
				else if (card.TypeId == CardTypeId.Jack && card.RuleBasedSuite == trump)
					left = card;
				else if (card.TypeId == CardTypeId.Ace && card.Suite == trump)
					ace = card;
			}
			Assert.NotNull(left);

			PlayToPile(0, ace);
			PlayToPile(1, left);
			// With the ace led, the left bower wins the trick; the right bower then beats both.
			Assert.Same(m_match.Player(1), RuleHelper.FollowSuiteLocatePlayerThatGetsTrick(m_match.World, trump));
			PlayToPile(2, right);
			Assert.Same(m_match.Player(2), RuleHelper.FollowSuiteLocatePlayerThatGetsTrick(m_match.World, trump));
		}

		[Fact]
		public void Euchre_MakersTakingTwoTricks_GiveTheDefenders2()
		{
			int maker = PlayScoredRound(BidType.Accept, new[] { 1, 2, 1, 1 });

			// The makers are the maker and seat maker+2, with 1+1 = 2 tricks. The defenders took
			// 2+1 = 3, so they score 2 and the makers score nothing.
			Assert.Equal(0, Points(maker));
			Assert.Equal(0, Points(maker + 2));
			Assert.Equal(2, Points(maker + 1));
			Assert.Equal(2, Points(maker + 3));
			Assert.Contains(RuleEventEuchre.EUCHRE, m_match.Events);
		}

		[Theory]
		[InlineData(BidType.Accept, 2)]
		[InlineData(BidType.GoAlone, 4)]
		public void March_AllFiveTricksScore2_Or4Alone(BidType orderUp, int expected)
		{
			int maker = PlayScoredRound(orderUp, new[] { 5, 0, 0, 0 });

			Assert.Equal(expected, Points(maker));
			Assert.Equal(expected, Points(maker + 2));
			Assert.Equal(0, Points(maker + 1));
		}

		[Fact]
		public void StickTheDealer_TheDealerMayNotPass_AndNamesTrump()
		{
			// This must be set before the MatchDriver below is built from m_houseRules.
			MatchDriver.SetRule(m_houseRules, EuchreHR.Property.MakingTrumpEnd, (int)EuchreHR.ValueMakingTrumpEnd.StickTheDealer);
			m_match = new MatchDriver(RuleSet.Euchre, m_houseRules);
			ICommandPlayerSelectBid dealersBid = null;
			while (dealersBid == null)
			{
				IPlayerEx player = m_match.NextAsked();
				ICommandPlayerSelectBid cmd = (ICommandPlayerSelectBid)player.GetPendingCommand();
				// Every question other than the dealer's trump choice is passed, so the loop ends
				// only when the dealer is asked to name trump.
				if (player.IsDealer && cmd.Reason == BidReason.SelectTrump)
					dealersBid = cmd;
				else
					cmd.SelectBid(BidType.Pass);
			}

			Assert.DoesNotContain(BidType.Pass, MatchDriver.Bids(dealersBid));
			dealersBid.SelectBid(dealersBid.PossibleBids[0]);
			m_match.AnswerUntilPlay((idx, cmd) => BidType.Pass);
			// The suit bids are taken to follow CardSuite order from BidType.Spades, so the chosen
			// bid's offset from Spades is the expected trump suit.
			Assert.Equal((CardSuite)(dealersBid.PossibleBids[0] - BidType.Spades), m_match.World.Rules.TrumpSuite);
		}
	}
}
