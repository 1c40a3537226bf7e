/*
 * Drives a Hearts match on a real GameWorld directly, answering each player's card command, and
 * checks passing, the opening lead, following suit, breaking hearts, trick taking and round
 * scoring. StepUntil ticks the world until a condition holds. NextAsked uses it to find a player
 * with a pending command, and PlayFirstSelectable and PlayRound use that to play cards the rules
 * allow. House rules go in through SetRule before StartMatch builds the world, and most tests turn
 * passing off so that the first command is a play.
 */
using System;
using System.Collections.Generic;
using ClassicardLib.Facade.Model;
using ClassicardLib.Facade.Model.Rules;
using ClassicardLib.Server.Model;
using ClassicardLib.Server.Model.Rules;
using ClassicardLib.Shared.Model;
using Microsoft.Xna.Framework;
using Xunit;

namespace Classicard.Tests.ClassicardLib
{
	/// <summary>
	/// A Hearts match on a real GameWorld, the test answering for all four players.
	/// </summary>
	public class HeartsTests : IDisposable
	{
		/// <summary>
		/// StepUntil fails the test after this many Update calls instead of hanging when the
		/// condition never comes.
		/// </summary>
		const int MaxTicks = 200000;

		HeartsHR m_houseRules = new HeartsHR();
		GameWorld m_world;

		public HeartsTests()
		{
			StandIn.Reset();
		}

		public void Dispose()
		{
			StandIn.Reset();
		}

		/// <summary>
		/// This takes effect only if it is called before StartMatch, which builds the world from
		/// m_houseRules.
		/// </summary>
		void SetRule(HeartsHR.Property rule, int contentId)
		{
			((IRuleSetHouseRuleEx)m_houseRules.Get((int)rule)).SetChoice(contentId);
		}

		void StartMatch()
		{
			m_world = new GameWorld(new ServerConfig(new RuleSetInfo(RuleSet.Hearts, "Hearts", m_houseRules), true), null);
			m_world.StartGame();
		}

		void StepUntil(Func<bool> condition)
		{
			for (int i = 0; i < MaxTicks; i++)
			{
				if (condition())
					return;
				m_world.Update();
			}
			Assert.Fail("The match did not get there");
		}

		/// <returns>The player asked to choose cards, once one is.</returns>
		IPlayerEx NextAsked()
		{
			// Returns the lowest-index player with a pending command.
			StepUntil(() => Asked() != null);
			return Asked();
		}

		IPlayerEx Asked()
		{
			// Returns null while no player has a command, which keeps NextAsked stepping the
			// world.
			for (int i = 0; i < 4; i++)
			{
				if (m_world.PlayerListEx[i].GetPendingCommand() != null)
					return m_world.PlayerListEx[i];
			}
			return null;
		}

		static ICommandPlayerSelectCards Command(IPlayerEx player)
		{
			return (ICommandPlayerSelectCards)player.GetPendingCommand();
		}

		/// <summary>
		/// Collects the cards the rules currently allow, in hand order, so index 0 is the first
		/// legal card in the hand.
		/// </summary>
		static List<ICardEx> Selectable(IPlayerEx player)
		{
			List<ICardEx> cards = new List<ICardEx>();
			for (int i = 0; i < player.CardsInHandEx.Count; i++)
			{
				if (player.CardsInHandEx[i].CanBeSelected)
					cards.Add(player.CardsInHandEx[i]);
			}
			return cards;
		}

		/// <summary>
		/// Copies the card list into a List, so callers can use Find, GetRange and Contains and can
		/// iterate while cards move between lists.
		/// </summary>
		static List<ICardEx> Cards(ICardListEx list)
		{
			List<ICardEx> cards = new List<ICardEx>();
			for (int i = 0; i < list.Count; i++)
				cards.Add(list[i]);
			return cards;
		}

		static void Play(IPlayerEx player, ICardEx card)
		{
			// The command takes card ids. A card the rules refuse stays in the hand and the
			// command stays pending, as the follow-suit test checks.
			Command(player).SelectCards(new int[] { card.Id });
		}

		/// <summary>
		/// Plays one card: the first the player may play.
		/// </summary>
		IPlayerEx PlayFirstSelectable()
		{
			IPlayerEx player = NextAsked();
			Play(player, Selectable(player)[0]);
			return player;
		}

		bool HandsEmpty()
		{
			for (int i = 0; i < 4; i++)
			{
				if (m_world.PlayerListEx[i].CardsInHandEx.Count > 0)
					return false;
			}
			return true;
		}

		/// <summary>
		/// Plays the 52 cards of a round and waits until the last trick is taken, before the round
		/// is scored.
		/// </summary>
		void PlayRound()
		{
			// 52 plays is four hands of 13 cards.
			for (int i = 0; i < 52; i++)
				PlayFirstSelectable();
			// The round waits until the last trick is taken from the pile, and the tests can still
			// change the tricks before scoring.
			StepUntil(() => HandsEmpty() && m_world.PileEx.CardsEx.Count == 0);
		}

		void PassDisabled()
		{
			SetRule(HeartsHR.Property.Passing, (int)HeartsHR.ValuePassing.Disabled);
		}

		[Fact]
		public void Passing_MovesThreeCardsToTheLeftInTheFirstRound()
		{
			StartMatch();
			// With passing on, every player gets a pass command at once, so one NextAsked is
			// enough before all four answer.
			NextAsked();
			List<ICardEx>[] passed = new List<ICardEx>[4];
			for (int i = 0; i < 4; i++)
			{
				IPlayerEx player = m_world.PlayerListEx[i];
				Assert.Equal(CardSelectReason.Pass, Command(player).Reason);
				Assert.Equal(3, Command(player).MaxCards);
				// Each player passes the first three cards of the hand, so the test knows which
				// cards to look for afterward.
				passed[i] = Cards(player.CardsInHandEx).GetRange(0, 3);
				Command(player).SelectCards(passed[i].ConvertAll(c => c.Id).ToArray());
			}

			NextAsked();
			for (int i = 0; i < 4; i++)
			{
				// The player to the left is the next seat. A hand of 13 shows that three cards
				// went out and three came in.
				List<ICardEx> left = Cards(m_world.PlayerListEx[(i + 1) % 4].CardsInHandEx);
				Assert.Equal(13, left.Count);
				Assert.All(passed[i], card => Assert.Contains(card, left));
			}
		}

		[Fact]
		public void TwoOfClubs_ItsHolderLeadsIt()
		{
			PassDisabled();
			StartMatch();

			IPlayerEx leader = NextAsked();

			Assert.Equal(CardSelectReason.Play, Command(leader).Reason);
			// Single fails unless exactly one card may be played, and that card must be the two of
			// clubs.
			ICardEx card = Assert.Single(Selectable(leader));
			Assert.Equal(CardSuite.Clubs, card.Suite);
			Assert.Equal(CardTypeId.Two, card.TypeId);
		}

		[Fact]
		public void FollowSuit_OnlyTheSuitLedCanBePlayed_AndAnotherCardIsRefused()
		{
			PassDisabled();
			StartMatch();
			for (int plays = 0; plays < 52; plays++)
			{
				IPlayerEx player = NextAsked();
				ICardListEx pile = m_world.PileEx.CardsEx;
				if (pile.Count > 0)
				{
					// The led card sits at the pile's last index, the same way the trick test
					// reads trick[3].
					CardSuite led = pile[pile.Count - 1].Suite;
					List<ICardEx> hand = Cards(player.CardsInHandEx);
					ICardEx offSuit = hand.Find(c => c.Suite != led);
					// The check can only mean something when the player holds both the led suit
					// and another suit.
					if (hand.Exists(c => c.Suite == led) && offSuit != null)
					{
						Assert.All(Selectable(player), c => Assert.Equal(led, c.Suite));
						// Playing the off-suit card must leave it in the hand with the command
						// still pending.
						Play(player, offSuit);
						Assert.Contains(offSuit, Cards(player.CardsInHandEx));
						Assert.NotNull(player.GetPendingCommand());
						return;
					}
				}
				Play(player, Selectable(player)[0]);
			}
			// This fails only if 52 plays never gave a player that choice.
			Assert.Fail("No player held the suit led and another suit");
		}

		[Fact]
		public void BreakingHearts_NoHeartIsLedBeforeOneIsPlayed()
		{
			PassDisabled();
			StartMatch();
			bool bBroken = false;
			int checkedLeads = 0;
			while (m_world.Round < 3)
			{
				IPlayerEx player = NextAsked();
				// Turn 0 of cycle 0 is taken as the start of a round, where hearts are unbroken
				// again.
				if (m_world.Turn == 0 && m_world.TurnCycle == 0)
					bBroken = false;
				List<ICardEx> hand = Cards(player.CardsInHandEx);
				// Only leads where the player could choose a non-heart are checked. A hand of
				// nothing but hearts must lead one.
				if (m_world.PileEx.CardsEx.Count == 0 && !bBroken
					&& hand.Exists(c => c.Suite == CardSuite.Hearts) && hand.Exists(c => c.Suite != CardSuite.Hearts))
				{
					Assert.DoesNotContain(Selectable(player), c => c.Suite == CardSuite.Hearts);
					checkedLeads++;
				}
				ICardEx card = Selectable(player)[0];
				// The flag tracks whether any heart has been played this round, on a lead or not.
				bBroken |= card.Suite == CardSuite.Hearts;
				Play(player, card);
			}
			// This ensures that at least one lead across the rounds actually went through the
			// check.
			Assert.True(checkedLeads > 0);
		}

		[Fact]
		public void Trick_GoesToTheHighestCardOfTheSuitLed_WhoLeadsNext()
		{
			PassDisabled();
			StartMatch();
			for (int i = 0; i < 4; i++)
				PlayFirstSelectable();
			// The plays reach the pile over later ticks, so the test waits for all four cards
			// first.
			StepUntil(() => m_world.PileEx.CardsEx.Count == 4);
			List<ICardEx> trick = Cards(m_world.PileEx.CardsEx);
			ICardEx led = trick[3];
			ICardEx best = led;
			foreach (ICardEx card in trick)
			{
				// Only cards of the led suit can win, and they are compared by their rule-based
				// value.
				if (card.Suite == led.Suite && card.RuleBasedValue > best.RuleBasedValue)
					best = card;
			}

			IPlayerEx next = NextAsked();

			// The winner must be the next to lead, the pile must be cleared, and all four cards
			// must be in the winner's trick pile.
			Assert.Same(best.LastPlayer, next);
			Assert.Equal(0, m_world.PileEx.CardsEx.Count);
			Assert.All(trick, card => Assert.Contains(card, Cards(next.TricksEx.CardsEx)));
		}

		[Fact]
		public void RoundPoints_QueenOfSpadesCounts13_AndEachHeart1()
		{
			PassDisabled();
			// Shooting the moon is off, so the score equals the raw card count taken below.
			SetRule(HeartsHR.Property.ShootingTheMoon, (int)HeartsHR.ValueShootingTheMoon.Disabled);
			StartMatch();
			PlayRound();
			int[] expected = new int[4];
			for (int i = 0; i < 4; i++)
			{
				foreach (ICardEx card in Cards(m_world.PlayerListEx[i].TricksEx.CardsEx))
				{
					if (card.Suite == CardSuite.Hearts)
						expected[i] += 1;
					else if (card.Suite == CardSuite.Spades && card.TypeId == CardTypeId.Queen)
						expected[i] += 13;
				}
			}

			StepUntil(() => m_world.Round == 1);

			for (int i = 0; i < 4; i++)
			{
				// After round 0, both point types are expected to equal that round's count.
				Assert.Equal(expected[i], m_world.PlayerListEx[i].GetPoints(PointType.Turn));
				Assert.Equal(expected[i], m_world.PlayerListEx[i].GetPoints(PointType.Round));
			}
		}

		/// <summary>
		/// Hearts and the queen of spades make 13 + 13 = 26 points. Add gives each other player 26
		/// and leaves the shooter at 0; Deduct takes 26 from the shooter and leaves the others at
		/// 0.
		/// </summary>
		[Theory]
		[InlineData(HeartsHR.ValueShootingTheMoon.Add, 0, 26)]
		[InlineData(HeartsHR.ValueShootingTheMoon.Deduct, -26, 0)]
		public void ShootingTheMoon_ScoresAsTheHouseRuleSays(HeartsHR.ValueShootingTheMoon rule, int shooterPoints, int otherPoints)
		{
			PassDisabled();
			SetRule(HeartsHR.Property.ShootingTheMoon, (int)rule);
			StartMatch();
			List<int> events = new List<int>();
			// Subscribing before the round starts catches the event raised when the round is
			// scored.
			m_world.Rules.OnRuleEvent += (rules, eventId, connId) => events.Add(eventId);
			PlayRound();

			// While the round's end waits, the shooter gets every heart and the queen of spades.
			IPlayerEx shooter = m_world.PlayerListEx[0];
			for (int i = 1; i < 4; i++)
			{
				ICardListEx tricks = m_world.PlayerListEx[i].TricksEx.CardsEx;
				// Cards returns a copy, so moving cards out of the trick pile does not disturb
				// this loop.
				foreach (ICardEx card in Cards(tricks))
				{
					if (card.Suite == CardSuite.Hearts || (card.Suite == CardSuite.Spades && card.TypeId == CardTypeId.Queen))
						m_world.MoveCard(shooter.TricksEx.CardsEx, tricks, card);
				}
			}
			StepUntil(() => m_world.Round == 1);

			Assert.Equal(shooterPoints, shooter.GetPoints(PointType.Round));
			for (int i = 1; i < 4; i++)
				Assert.Equal(otherPoints, m_world.PlayerListEx[i].GetPoints(PointType.Round));
			Assert.Contains(RuleEventHearts.SHOOT_THE_MOON, events);
		}
	}
}
