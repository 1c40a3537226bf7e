using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Net {
    /// <summary>
    /// Simple whist AI that bids without looking at its hand.
    /// Knockout Whist has no bidding: it names the suit it holds most of as trump, and plays for
    /// every trick. Its trick helpers serve the Romanian Whist brains too.
    /// </summary>
    class AIBrainWhistEasy : IAIBrain {
        BrainHelper m_BrainHelper;
        IRuleSetInfo m_ruleSetInfo;

        public AIBrainWhistEasy(IRuleSetInfo ruleSetInfo) {
            m_BrainHelper = new BrainHelper();
            m_ruleSetInfo = ruleSetInfo;
        }

        public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd) {
            // Always bids 4, whatever the hand or game state.
            cmd.SelectBid((BidType)4);
        }

        /// <summary>
        /// Names the suit it holds most cards of; of equal lengths the one worth more.
        /// </summary>
        public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd) {
            ICardList hand = game.Players[playerIdx].CardsInHand;
            CardSuite best = CardSuite.Clubs;
            int bestScore = -1;
            foreach (CardSuite suite in new CardSuite[] { CardSuite.Spades, CardSuite.Hearts, CardSuite.Clubs, CardSuite.Diamonds }) {
                int score = 0;
                for (int i = 0; i < hand.Count; i++) {
                    if (hand[i].Suite == suite) {
                        score += 100 + hand[i].RuleBasedValue;
                    }
                }
                if (score > bestScore) {
                    best = suite;
                    bestScore = score;
                }
            }
            cmd.SelectSuite(best);
        }

        /// <summary>
        /// Every trick counts in Knockout Whist, so it always plays for the trick.
        /// </summary>
        public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards) {
            IPlayer player = game.Players[playerIdx];
            ICard card = SelectPlayCard(game, player.CardsInHand, true);
            if (card != null) {
                selectedCards.Add(card.Id);
            }
            m_BrainHelper.SelectLowestCards(player, cmd, selectedCards);
        }

        /// <summary>
        /// Gives each seat its own brain, sharing only the rule set info.
        /// </summary>
        public IAIBrain NewInstance() {
            return new AIBrainWhistEasy(m_ruleSetInfo);
        }

        #region Trick play of the whist games

        /// <returns>The card's strength in a trick: a trump above every other suit, then its
        /// value.</returns>
        internal static int Strength(ICard card, CardSuite trump) {
            return (card.RuleBasedSuite == trump ? 100 : 0) + card.RuleBasedValue;
        }

        /// <returns>True when the card, played after best, takes the trick from it.</returns>
        internal static bool Beats(ICard card, ICard best, CardSuite trump) {
            if (card.RuleBasedSuite == best.RuleBasedSuite) {
                return card.RuleBasedValue > best.RuleBasedValue;
            }
            return card.RuleBasedSuite == trump;
        }

        /// <returns>The card that takes the trick on the pile so far, or null before the
        /// lead.</returns>
        internal static ICard WinningCard(IGame game) {
            ICardList pile = game.Pile.Cards;
            ICard best = null;
            // The pile lists the last card added first, so the lead is at its end.
            for (int i = pile.Count - 1; i >= 0; i--) {
                if (best == null || Beats(pile[i], best, game.Rules.TrumpSuite)) {
                    best = pile[i];
                }
            }
            return best;
        }

        /// <summary>
        /// The card to play among those allowed. Wanting the trick: lead the strongest card, or
        /// take the trick with the weakest card that does, or else throw the weakest. Not wanting
        /// it: lead the weakest card, or stay under the trick with the strongest card that does,
        /// or else take it with the strongest.
        /// </summary>
        internal static ICard SelectPlayCard(IGame game, ICardList hand, bool bWantTrick) {
            CardSuite trump = game.Rules.TrumpSuite;
            ICard winning = WinningCard(game);
            ICard weakest = null;
            ICard strongest = null;
            ICard weakestWinner = null;
            ICard strongestLoser = null;
            for (int i = 0; i < hand.Count; i++) {
                ICard card = hand[i];
                if (!BrainHelper.IsSelectable(hand, card)) {
                    continue;
                }
                int strength = Strength(card, trump);
                if (weakest == null || strength < Strength(weakest, trump)) {
                    weakest = card;
                }
                if (strongest == null || strength > Strength(strongest, trump)) {
                    strongest = card;
                }
                if (winning == null) {
                    continue;
                }
                if (Beats(card, winning, trump)) {
                    if (weakestWinner == null || strength < Strength(weakestWinner, trump)) {
                        weakestWinner = card;
                    }
                }
                else if (strongestLoser == null || strength > Strength(strongestLoser, trump)) {
                    strongestLoser = card;
                }
            }

            if (winning == null) {
                return bWantTrick ? strongest : weakest;
            }
            if (bWantTrick) {
                return weakestWinner != null ? weakestWinner : weakest;
            }
            return strongestLoser != null ? strongestLoser : strongest;
        }

        /// <returns>True while the player has taken fewer tricks than bid.</returns>
        internal static bool WantsTrick(IPlayer player) {
            return player.Tricks.Count < (int)((PlayerBase)player).Bid;
        }

        /// <summary>
        /// Bids the allowed bid nearest to the tricks expected, the lower of two as near.
        /// </summary>
        internal static void SelectNearestBid(ICommandPlayerSelectBid cmd, int tricks) {
            BidType best = cmd.PossibleBids[0];
            for (int i = 1; i < cmd.PossibleBids.Count; i++) {
                if (System.Math.Abs((int)cmd.PossibleBids[i] - tricks) < System.Math.Abs((int)best - tricks)) {
                    best = cmd.PossibleBids[i];
                }
            }
            cmd.SelectBid(best);
        }

        #endregion
    }
}
