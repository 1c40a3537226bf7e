using System;
using Libs.Util.Container;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Net
{
    /// <summary>
    /// Card-picking helpers. The short overloads only fill in defaults (CardSuite.Invalid for
    /// suits, int.MaxValue or int.MinValue for limits) and pass them on to the fuller forms.
    /// </summary>
    public class BrainHelper
    {
        public BrainHelper()
        {
        }

        /// <summary>
        /// The number of cards an answer to the command holds: its minimum, or one card when the
        /// minimum is zero.
        /// </summary>
        public static int CardCount(ICommandPlayerSelectCards cmdEx)
        {
            return Math.Max(cmdEx.MinCards, Math.Min(1, cmdEx.MaxCards));
        }

        /// <summary>
        /// Adds the player's highest cards with a value up to maximumValue until the command's
        /// card count is reached; when too few are that low, the highest of the others fill up.
        /// </summary>
        public void SelectHighestCards
            (IPlayer player, ICommandPlayerSelectCards cmdEx,
                DynamicArray<Int32> selectedCards, int maximumValue)
        {
            int missing = CardCount(cmdEx) - selectedCards.Count;
            if (!SelectHighestCards(player, missing, selectedCards, CardSuite.Invalid, maximumValue))
            {
                SelectHighestCards(player, CardCount(cmdEx) - selectedCards.Count, selectedCards);
            }
        }

        /// <summary>
        /// Adds the player's lowest cards until the command's card count is reached.
        /// </summary>
        public void SelectLowestCards
            (IPlayer player, ICommandPlayerSelectCards cmdEx,
                DynamicArray<Int32> selectedCards)
        {
            SelectLowestCards(player, CardCount(cmdEx) - selectedCards.Count, selectedCards);
        }

        public void SelectHighestCards
            (IPlayer player, ICommandPlayerSelectCards cmdEx,
                DynamicArray<Int32> selectedCards)
        {
            // int.MaxValue is the same last argument every highest-card overload supplies when the
            // caller gives none.
            SelectHighestCards(player, cmdEx, selectedCards, int.MaxValue);
        }

        public bool SelectHighestCards
            (IPlayer player, int cardCount,
                DynamicArray<Int32> selectedCards)
        {
            return SelectHighestCards(player, cardCount, selectedCards,
                CardSuite.Invalid, int.MaxValue);
        }

        public bool SelectHighestCards
            (IPlayer player, int cardCount,
                DynamicArray<Int32> selectedCards, CardSuite avoidSuite)
        {
            return SelectHighestCards(player, cardCount, selectedCards,
                avoidSuite, int.MaxValue);
        }

        public bool SelectLowestCards(IPlayer player, int cardCount,
                DynamicArray<int> selectedCards)
        {
            // int.MinValue is the smallest possible minimumValue and is used when the caller sets
            // none.
            return SelectLowestCards(player, cardCount, selectedCards,
                int.MinValue);
        }

        public bool SelectLowestCards(IPlayer player, int cardCount,
                DynamicArray<int> selectedCards, CardSuite avoidSuite)
        {
            return SelectLowestCards(player, cardCount, selectedCards,
                avoidSuite, int.MinValue);
        }

        public bool SelectLowestCards
            (IPlayer player, int cardCount,
                DynamicArray<Int32> selectedCards, int minimumValue)
        {
            return SelectLowestCards(player, cardCount, selectedCards,
                CardSuite.Invalid, minimumValue);
        }

        public bool SelectLowestCards
            (IPlayer player, int cardCount,
                DynamicArray<Int32> selectedCards, CardSuite avoidSuite, int minimumValue)
        {
            // Every lowest-card overload ends up here, then goes on to the six-argument form with
            // a second suit argument of CardSuite.Invalid.
            return SelectLowestCards(player, cardCount, selectedCards,
                avoidSuite, CardSuite.Invalid, minimumValue);
        }

        /// <summary>
        /// Adds the ids of the player's cardCount highest selectable cards that are not of
        /// avoidSuite and are worth at most maximumValue (rule based value).
        /// </summary>
        /// <returns>False when fewer such cards were found; those found are added anyway.</returns>
        public bool SelectHighestCards
            (IPlayer player, int cardCount,
                DynamicArray<Int32> selectedCards, CardSuite avoidSuite, int maximumValue)
        {
            return SelectCards(player, cardCount, selectedCards, avoidSuite,
                CardSuite.Invalid, int.MinValue, maximumValue, true);
        }

        /// <summary>
        /// Adds the ids of the player's cardCount lowest selectable cards that are of neither
        /// avoided suit and are worth at least minimumValue (rule based value).
        /// </summary>
        /// <returns>False when fewer such cards were found; those found are added anyway.</returns>
        public bool SelectLowestCards
            (IPlayer player, int cardCount,
                DynamicArray<Int32> selectedCards, CardSuite avoidSuite,
                CardSuite avoidSuite2, int minimumValue)
        {
            return SelectCards(player, cardCount, selectedCards, avoidSuite,
                avoidSuite2, minimumValue, int.MaxValue, false);
        }

        /// <summary>
        /// True when the card may be chosen: the rules marked it as selectable, or they marked no
        /// card in the hand at all.
        /// </summary>
        public static bool IsSelectable(ICardList hand, ICard card)
        {
            if (card.CanBeSelected)
            {
                return true;
            }

            for (int i = 0; i < hand.Count; i++)
            {
                if (hand[i].CanBeSelected)
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Picks the best remaining card one at a time, skipping cards already selected.
        /// </summary>
        bool SelectCards
            (IPlayer player, int cardCount, DynamicArray<Int32> selectedCards,
                CardSuite avoidSuite, CardSuite avoidSuite2,
                int minimumValue, int maximumValue, bool bHighest)
        {
            ICardList hand = player.CardsInHand;
            for (int n = 0; n < cardCount; n++)
            {
                ICard best = null;
                for (int i = 0; i < hand.Count; i++)
                {
                    ICard card = hand[i];
                    if (!IsSelectable(hand, card) || selectedCards.Contains(card.Id)
                        || card.RuleBasedSuite == avoidSuite || card.RuleBasedSuite == avoidSuite2
                        || card.RuleBasedValue < minimumValue || card.RuleBasedValue > maximumValue)
                    {
                        continue;
                    }
                    if (best == null || (bHighest
                        ? card.RuleBasedValue > best.RuleBasedValue
                        : card.RuleBasedValue < best.RuleBasedValue))
                    {
                        best = card;
                    }
                }
                if (best == null)
                {
                    return false;
                }
                selectedCards.Add(best.Id);
            }
            return true;
        }
    }
}
