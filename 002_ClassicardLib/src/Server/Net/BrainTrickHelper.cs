using System;
using Libs.Util.Container;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Net
{
	/// <summary>
	/// Trick helpers of the brains of the trump games (Spades, Euchre): which card wins the
	/// trick, which allowed card to play, which bid is nearest.
	/// </summary>
	static class BrainTrickHelper
	{
		/// <summary>
		/// The rule based value of an ace ranking high.
		/// </summary>
		const int VALUE_ACE = 14;

		/// <returns>The card winning the trick so far: the highest trump, else the highest card
		/// of the suit led; null for an empty pile.</returns>
		public static ICard WinningCard(ICardList pile, CardSuite trump)
		{
			ICard winning = null;
			// The pile lists the last card added first, so the led card is at the end.
			for (int i = pile.Count - 1; i >= 0; i--)
			{
				if (Beats(pile[i], winning, trump))
				{
					winning = pile[i];
				}
			}
			return winning;
		}

		/// <returns>True when the card would take the trick from the winning card (any card
		/// leads an empty trick).</returns>
		public static bool Beats(ICard card, ICard winning, CardSuite trump)
		{
			if (winning == null)
			{
				return true;
			}
			if (card.RuleBasedSuite == winning.RuleBasedSuite)
			{
				return card.RuleBasedValue > winning.RuleBasedValue;
			}
			return card.RuleBasedSuite == trump;
		}

		/// <returns>The lowest (or highest) card the player may play that matches, or null.</returns>
		public static ICard Pick(ICardList hand, Predicate<ICard> match, bool bHighest)
		{
			ICard best = null;
			for (int i = 0; i < hand.Count; i++)
			{
				ICard card = hand[i];
				if (BrainHelper.IsSelectable(hand, card) && match(card)
					&& (best == null || (bHighest ? card.RuleBasedValue > best.RuleBasedValue : card.RuleBasedValue < best.RuleBasedValue)))
				{
					best = card;
				}
			}
			return best;
		}

		public static int CountSuit(ICardList hand, CardSuite suit)
		{
			int count = 0;
			for (int i = 0; i < hand.Count; i++)
			{
				count += hand[i].RuleBasedSuite == suit ? 1 : 0;
			}
			return count;
		}

		/// <summary>
		/// The easy play: the highest card allowed when it takes the trick, else the lowest, and a
		/// lead with the highest card.
		/// </summary>
		public static ICard SelectEasyPlay(IGame game, IPlayer player)
		{
			ICard winning = WinningCard(game.Pile.Cards, game.Rules.TrumpSuite);
			ICard highest = Pick(player.CardsInHand, c => true, true);
			return highest != null && Beats(highest, winning, game.Rules.TrumpSuite) ? highest : Pick(player.CardsInHand, c => true, false);
		}

		/// <summary>
		/// The normal play. A lead: with trumps to draw the highest trump, else an ace when the
		/// player wants the trick, else the lowest card of the longest side suit. A follow: the lowest card when the partner's card already wins with a high
		/// card or the player is last; a wanted trick is taken with the lowest card that beats the
		/// winner; an unwanted one is ducked with the highest card that loses. Low side cards are
		/// thrown before trumps.
		/// </summary>
		public static ICard SelectPlay(IGame game, IPlayer player, bool bWantTrick, bool bLeadTrumps, bool bPartnerNeedsCover)
		{
			ICardList hand = player.CardsInHand;
			ICardList pile = game.Pile.Cards;
			CardSuite trump = game.Rules.TrumpSuite;
			Predicate<ICard> side = c => c.RuleBasedSuite != trump;
			if (pile.Count == 0)
			{
				ICard lead = bLeadTrumps ? Pick(hand, c => c.RuleBasedSuite == trump, true) : null;
				lead = lead ?? (bWantTrick ? Pick(hand, c => side(c) && c.RuleBasedValue >= VALUE_ACE, true) : null);
				if (lead == null)
				{
					CardSuite longest = CardSuite.Invalid;
					for (int i = 0; i < hand.Count; i++)
					{
						if (side(hand[i]) && (longest == CardSuite.Invalid || CountSuit(hand, hand[i].RuleBasedSuite) > CountSuit(hand, longest)))
						{
							longest = hand[i].RuleBasedSuite;
						}
					}
					lead = Pick(hand, c => c.RuleBasedSuite == longest, false);
				}
				return lead ?? Pick(hand, c => true, bWantTrick);
			}

			ICard winning = WinningCard(pile, trump);
			bool bPartnerWins = winning.LastPlayer != null && winning.LastPlayer == game.TeamMgr.GetPartner(player);
			bool bLast = pile.Count >= game.Players.Count - 1;
			if (bPartnerWins && !bPartnerNeedsCover && (bLast || winning.RuleBasedValue >= (int)CardTypeId.King || winning.RuleBasedSuite == trump))
			{
				bWantTrick = false;
			}
			else if (bPartnerWins && bPartnerNeedsCover)
			{
				bWantTrick = true;
			}

			ICard card = bWantTrick
				? Pick(hand, c => Beats(c, winning, trump), false)
				: Pick(hand, c => !Beats(c, winning, trump), true);
			return card ?? Pick(hand, side, false) ?? Pick(hand, c => true, false);
		}

		/// <returns>The bid among the possible ones whose tricks are nearest the count (the
		/// lower of two), or the first possible bid when none is a count of tricks.</returns>
		public static BidType NearestBid(IConstArray<BidType> bids, int count)
		{
			BidType best = bids[0];
			int bestDistance = int.MaxValue;
			for (int i = 0; i < bids.Count; i++)
			{
				int distance = Math.Abs((int)bids[i] - count);
				if (bids[i] <= BidType.Thirteen && (distance < bestDistance || (distance == bestDistance && bids[i] < best)))
				{
					best = bids[i];
					bestDistance = distance;
				}
			}
			return best;
		}

		public static bool Contains(IConstArray<BidType> bids, BidType bid)
		{
			for (int i = 0; i < bids.Count; i++)
			{
				if (bids[i] == bid)
				{
					return true;
				}
			}
			return false;
		}
	}
}
