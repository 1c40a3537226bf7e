/*
 * Easy Romanian Whist AI. It bids by counting the cards it is sure will take a trick, plays
 * through the shared whist trick helpers, and names clubs whenever it is asked for a suit.
 * SelectCards adds the chosen card, if any, and then passes the selection to
 * BrainHelper.SelectLowestCards.
 */
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Net {
    class AIBrainRomanianWhistEasy : IAIBrain {
        BrainHelper m_BrainHelper;
        IRuleSetInfo m_ruleSetInfo;

        public AIBrainRomanianWhistEasy(IRuleSetInfo ruleSetInfo) {
            m_BrainHelper = new BrainHelper();
            m_ruleSetInfo = ruleSetInfo;
        }

        public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd) {
            cmd.SelectSuite(CardSuite.Clubs);
        }

        /// <summary>
        /// Plays for the trick while it has taken fewer tricks than it bid, and against it after.
        /// </summary>
        public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards) {
            IPlayer player = game.Players[playerIdx];
            // It wants the trick while its tricks number fewer than its bid.
            ICard card = AIBrainWhistEasy.SelectPlayCard(game, player.CardsInHand, AIBrainWhistEasy.WantsTrick(player));
            // No card is added when the helper finds none to play; the lowest-cards helper still
            // runs.
            if (card != null) {
                selectedCards.Add(card.Id);
            }
            m_BrainHelper.SelectLowestCards(player, cmd, selectedCards);
        }

        /// <summary>
        /// Bids its sure tricks: its aces and jokers, and the king of trump.
        /// </summary>
        public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd) {
            ICardList hand = game.Players[playerIdx].CardsInHand;
            int tricks = 0;
            for (int i = 0; i < hand.Count; i++) {
                // Example: the ace of hearts, the king of trump and a queen count 2, and
                // SelectNearestBid then picks the allowed bid nearest to 2.
                if (hand[i].RuleBasedValue >= 14 || (hand[i].RuleBasedSuite == game.Rules.TrumpSuite && hand[i].RuleBasedTypeId == CardTypeId.King)) {
                    tricks++;
                }
            }
            AIBrainWhistEasy.SelectNearestBid(cmd, tricks);
        }

        public IAIBrain NewInstance() {
            return new AIBrainRomanianWhistEasy(m_ruleSetInfo);
        }
    }
}
