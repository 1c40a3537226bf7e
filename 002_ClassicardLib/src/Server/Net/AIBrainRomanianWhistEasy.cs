using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Net {
    /// <summary>
    /// Romanian whist AI, easy level. It picks a fixed suit, the same as the normal level.
    /// </summary>
    class AIBrainRomanianWhistEasy : IAIBrain {
        BrainHelper m_BrainHelper;
        IRuleSetInfo m_ruleSetInfo;

        public AIBrainRomanianWhistEasy(IRuleSetInfo ruleSetInfo) {
            m_BrainHelper = new BrainHelper();
            m_ruleSetInfo = ruleSetInfo;
        }

        public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd) {
            // Always chooses clubs, whatever cards are held.
            cmd.SelectSuite(CardSuite.Clubs);
        }

        /// <summary>
        /// Plain legal answer until this brain plays its own game: the lowest cards allowed.
        /// </summary>
        public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards) {
            m_BrainHelper.SelectLowestCards(game.Players[playerIdx], cmd, selectedCards);
        }

        /// <summary>
        /// Plain legal answer until this brain bids from its hand: the first bid offered.
        /// </summary>
        public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd) {
            cmd.SelectBid(cmd.PossibleBids[0]);
        }

        public IAIBrain NewInstance() {
            return new AIBrainRomanianWhistEasy(m_ruleSetInfo);
        }
    }
}
