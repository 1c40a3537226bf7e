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
            cmd.SelectBid(4);
        }

        /// <summary>
        /// Gives each seat its own brain, sharing only the rule set info.
        /// </summary>
        public IAIBrain NewInstance() {
            return new AIBrainWhistEasy(m_ruleSetInfo);
        }
    }
}
