using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Net {
    /// <summary>
    /// Romanian whist AI, normal level. Its suite choice does not depend on the hand.
    /// </summary>
    class AIBrainRomanianWhistNormal : IAIBrain {
        IGame m_world;
        BrainHelper m_brainHelper;
        IRuleSetInfo m_ruleSetInfo;

        public AIBrainRomanianWhistNormal(IRuleSetInfo ruleSetInfo) {
            m_ruleSetInfo = ruleSetInfo;
            m_brainHelper = new BrainHelper();
        }

        public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd) {
            // Always chooses clubs, whatever cards are held.
            cmd.SelectSuite(CardSuite.Clubs);
        }

        /// <summary>
        /// Plays for the trick while it has taken fewer tricks than it bid, and against it after.
        /// </summary>
        public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards) {
            IPlayer player = game.Players[playerIdx];
            ICard card = AIBrainWhistEasy.SelectPlayCard(game, player.CardsInHand, AIBrainWhistEasy.WantsTrick(player));
            if (card != null) {
                selectedCards.Add(card.Id);
            }
            m_brainHelper.SelectLowestCards(player, cmd, selectedCards);
        }

        /// <summary>
        /// Bids the tricks its hand is worth: a trump ace, king or joker one each, the queen of
        /// trump most of one and a lower trump a third; an ace of another suit most of one, and
        /// a king with another card of its suit half of one.
        /// </summary>
        public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd) {
            ICardList hand = game.Players[playerIdx].CardsInHand;
            CardSuite trump = game.Rules.TrumpSuite;
            float tricks = 0;
            for (int i = 0; i < hand.Count; i++) {
                int value = hand[i].RuleBasedValue;
                if (hand[i].RuleBasedSuite == trump) {
                    tricks += value >= 13 ? 1f : value == 12 ? 0.7f : 0.35f;
                }
                else if (value >= 14) {
                    tricks += 0.85f;
                }
                else if (value == 13 && CountSuite(hand, hand[i].RuleBasedSuite) >= 2) {
                    tricks += 0.5f;
                }
            }
            AIBrainWhistEasy.SelectNearestBid(cmd, (int)System.Math.Round(tricks));
        }

        static int CountSuite(ICardList hand, CardSuite suite) {
            int count = 0;
            for (int i = 0; i < hand.Count; i++) {
                if (hand[i].RuleBasedSuite == suite) {
                    count++;
                }
            }
            return count;
        }

        /// <summary>
        /// Creates a fresh brain with the same rules.
        /// </summary>
        public IAIBrain NewInstance() {
            return new AIBrainRomanianWhistNormal(m_ruleSetInfo);
        }
    }
}
