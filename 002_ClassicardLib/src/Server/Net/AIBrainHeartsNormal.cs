using Libs.Util.Container;

using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Net
{
	/// <summary>
	/// Hearts AI at normal level; it keeps the rule set info so NewInstance can build a fresh copy
	/// with no shared helper state.
	/// It passes the cards that would take points, ducks under the trick's winner when it follows
	/// suit, leads low cards that carry no points and throws its most costly card when it cannot
	/// follow.
	/// </summary>
	class AIBrainHeartsNormal : IAIBrain
	{
		Shared.Model.IRuleSetInfo	m_ruleSetInfo;
		BrainHelper					m_brainHelper = new BrainHelper();

		public AIBrainHeartsNormal(Shared.Model.IRuleSetInfo ruleSetInfo)
		{
			m_ruleSetInfo = ruleSetInfo;
		}

		public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, DynamicArray<int> selectedCards)
		{
			IPlayer player = game.Players[playerIdx];
			int count = BrainHelper.CardCount(cmd);

			for (int n = 0; n < count; n++)
			{
				ICard card = cmd.Reason == CardSelectReason.Pass
					? SelectPassCard(player.CardsInHand, selectedCards)
					: SelectPlayCard(game, player.CardsInHand);
				if (card == null || selectedCards.Contains(card.Id))
				{
					break;
				}
				selectedCards.Add(card.Id);
			}

			// Whatever is still missing is made up with the lowest cards.
			m_brainHelper.SelectLowestCards(player, cmd, selectedCards);
		}

		public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd)
		{
			// Hearts has no bidding; the first bid offered is as good as any.
			cmd.SelectBid(cmd.PossibleBids[0]);
		}

		public void SelectSuite(Facade.Model.IGame game, int playerIdx, Facade.Model.ICommandPlayerSelectSuite cmd)
		{
			// Whenever this brain is asked for a suit, it chooses Spades.
			cmd.SelectSuite(Facade.Model.CardSuite.Spades);
		}

		public IAIBrain NewInstance()
		{
			return new AIBrainHeartsNormal(m_ruleSetInfo);
		}

		#region Passing

		/// <summary>
		/// The card most worth getting rid of: point cards, the high spades when few low spades
		/// guard them, high cards, and cards of short suits that could be made void.
		/// </summary>
		ICard SelectPassCard(ICardList hand, DynamicArray<int> selectedCards)
		{
			ICard best = null;
			int bestScore = int.MinValue;
			for (int i = 0; i < hand.Count; i++)
			{
				ICard card = hand[i];
				if (!BrainHelper.IsSelectable(hand, card) || selectedCards.Contains(card.Id))
				{
					continue;
				}

				int score = card.RuleBasedValue + 2 * Penalty(card);
				if (IsHighSpade(card) && CountLowSpades(hand) < 3)
				{
					score += 15;
				}
				if (card.RuleBasedSuite != CardSuite.Spades && CountSuite(hand, card.RuleBasedSuite) <= 2)
				{
					score += 5;
				}

				if (score > bestScore)
				{
					best = card;
					bestScore = score;
				}
			}
			return best;
		}

		#endregion

		#region Playing

		ICard SelectPlayCard(IGame game, ICardList hand)
		{
			ICardList pile = game.Pile.Cards;
			if (pile.Count == 0)
			{
				return SelectLead(hand);
			}

			// The pile lists the last card added first, so the led card is at the end.
			CardSuite ledSuite = pile[pile.Count - 1].RuleBasedSuite;
			int winningValue = int.MinValue;
			for (int i = 0; i < pile.Count; i++)
			{
				if (pile[i].RuleBasedSuite == ledSuite && pile[i].RuleBasedValue > winningValue)
				{
					winningValue = pile[i].RuleBasedValue;
				}
			}

			ICard under = null;
			ICard highest = null;
			ICard lowest = null;
			for (int i = 0; i < hand.Count; i++)
			{
				ICard card = hand[i];
				if (card.RuleBasedSuite != ledSuite || !BrainHelper.IsSelectable(hand, card))
				{
					continue;
				}
				if (card.RuleBasedValue < winningValue && (under == null || card.RuleBasedValue > under.RuleBasedValue))
				{
					under = card;
				}
				if (highest == null || Penalty(card) < Penalty(highest)
					|| (Penalty(card) == Penalty(highest) && card.RuleBasedValue > highest.RuleBasedValue))
				{
					highest = card;
				}
				if (lowest == null || card.RuleBasedValue < lowest.RuleBasedValue)
				{
					lowest = card;
				}
			}

			if (highest == null)
			{
				return SelectDiscard(hand);
			}
			if (under != null)
			{
				// Ducks with the highest card that still loses the trick.
				return under;
			}

			// The trick is won anyway: the last player gets rid of a high card that carries no
			// points; earlier in a spade trick the low card keeps the queen from falling on it.
			bool bIsLast = pile.Count >= game.Players.Count - 1;
			if (bIsLast || ledSuite != CardSuite.Spades)
			{
				return highest;
			}
			return lowest;
		}

		/// <summary>
		/// Leads the lowest card that carries no points and is not a high spade, preferring short
		/// suits; otherwise the lowest card allowed.
		/// </summary>
		ICard SelectLead(ICardList hand)
		{
			ICard best = null;
			ICard lowest = null;
			for (int i = 0; i < hand.Count; i++)
			{
				ICard card = hand[i];
				if (!BrainHelper.IsSelectable(hand, card))
				{
					continue;
				}
				if (lowest == null || card.RuleBasedValue < lowest.RuleBasedValue)
				{
					lowest = card;
				}
				if (Penalty(card) > 0 || IsHighSpade(card))
				{
					continue;
				}
				if (best == null || card.RuleBasedValue < best.RuleBasedValue
					|| (card.RuleBasedValue == best.RuleBasedValue
						&& CountSuite(hand, card.RuleBasedSuite) < CountSuite(hand, best.RuleBasedSuite)))
				{
					best = card;
				}
			}
			return best != null ? best : lowest;
		}

		/// <summary>
		/// Throws away the costliest card: point cards first, then the high spades, then high
		/// cards of short suits.
		/// </summary>
		ICard SelectDiscard(ICardList hand)
		{
			ICard best = null;
			int bestScore = int.MinValue;
			for (int i = 0; i < hand.Count; i++)
			{
				ICard card = hand[i];
				if (!BrainHelper.IsSelectable(hand, card))
				{
					continue;
				}

				int score = 20 * Penalty(card) + card.RuleBasedValue;
				if (IsHighSpade(card))
				{
					score += 30;
				}
				if (CountSuite(hand, card.RuleBasedSuite) <= 2)
				{
					score += 5;
				}

				if (score > bestScore)
				{
					best = card;
					bestScore = score;
				}
			}
			return best;
		}

		#endregion

		#region Card evaluation

		/// <summary>
		/// The points the card costs whoever takes it: its rule based points, or the classic values
		/// (each heart 1, the queen of spades 13) when the rules set none.
		/// </summary>
		static int Penalty(ICard card)
		{
			if (card.RuleBasedPoints != 0)
			{
				return card.RuleBasedPoints;
			}
			if (card.RuleBasedSuite == CardSuite.Hearts)
			{
				return 1;
			}
			if (card.RuleBasedSuite == CardSuite.Spades && card.RuleBasedTypeId == CardTypeId.Queen)
			{
				return 13;
			}
			return 0;
		}

		/// <summary>
		/// The queen of spades and the spades that rank above it.
		/// </summary>
		static bool IsHighSpade(ICard card)
		{
			return card.RuleBasedSuite == CardSuite.Spades
				&& (card.RuleBasedTypeId == CardTypeId.Queen
					|| card.RuleBasedTypeId == CardTypeId.King
					|| card.RuleBasedTypeId == CardTypeId.Ace);
		}

		static int CountLowSpades(ICardList hand)
		{
			int count = 0;
			for (int i = 0; i < hand.Count; i++)
			{
				if (hand[i].RuleBasedSuite == CardSuite.Spades && !IsHighSpade(hand[i]))
				{
					count++;
				}
			}
			return count;
		}

		static int CountSuite(ICardList hand, CardSuite suite)
		{
			int count = 0;
			for (int i = 0; i < hand.Count; i++)
			{
				if (hand[i].RuleBasedSuite == suite)
				{
					count++;
				}
			}
			return count;
		}

		#endregion
	}
}
