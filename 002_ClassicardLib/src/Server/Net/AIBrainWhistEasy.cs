using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Net {
    /// <summary>
    /// Simple whist AI that bids without looking at its hand.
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
        /// Plain legal answer until this brain chooses from its hand.
        /// </summary>
        public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd) {
            cmd.SelectSuite(CardSuite.Clubs);
        }

        /// <summary>
        /// Plain legal answer until this brain plays its own game: the lowest cards allowed.
        /// </summary>
        public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards) {
            m_BrainHelper.SelectLowestCards(game.Players[playerIdx], cmd, selectedCards);
        }

        /// <summary>
        /// Gives each seat its own brain, sharing only the rule set info.
        /// </summary>
        public IAIBrain NewInstance() {
            return new AIBrainWhistEasy(m_ruleSetInfo);
        }
    }
}
