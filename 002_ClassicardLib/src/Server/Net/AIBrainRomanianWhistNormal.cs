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
        /// Plain legal answer until this brain plays its own game: the lowest cards allowed.
        /// </summary>
        public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards) {
            m_brainHelper.SelectLowestCards(game.Players[playerIdx], cmd, selectedCards);
        }

        /// <summary>
        /// Plain legal answer until this brain bids from its hand: the first bid offered.
        /// </summary>
        public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd) {
            cmd.SelectBid(cmd.PossibleBids[0]);
        }

        /// <summary>
        /// Creates a fresh brain with the same rules.
        /// </summary>
        public IAIBrain NewInstance() {
            return new AIBrainRomanianWhistNormal(m_ruleSetInfo);
        }
    }
}
