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

        public IAIBrain NewInstance() {
            return new AIBrainRomanianWhistEasy(m_ruleSetInfo);
        }
    }
}
