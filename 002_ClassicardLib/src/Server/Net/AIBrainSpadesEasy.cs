namespace ClassicardLib.Server.Net
{
    using Facade.Model;
    using ClassicardLib.Shared.Model;

    /// <summary>
    /// Easiest computer opponent for Spades.
    /// </summary>
    class AIBrainSpadesEasy : IAIBrain
    {
        IRuleSetInfo m_ruleSetInfo;
        BrainHelper m_BrainHelper;
        /// <summary>
        /// Used by bidding logic kept in another part of this class.
        /// </summary>
        bool m_expectAdditionalBid;


        public AIBrainSpadesEasy(IRuleSetInfo ruleSetInfo)
        {
            m_ruleSetInfo = ruleSetInfo;
            m_BrainHelper = new BrainHelper();
        }


        #region IPlayerLocalAI Members

        /// <summary>
        /// Always picks spades, whatever the hand or the reason for the choice.
        /// </summary>
        public void SelectSuite(
            IGame game,
            int playerIdx,
            ICommandPlayerSelectSuite cmd
            )
        {
            cmd.SelectSuite(CardSuite.Spades);
        }

        /// <summary>
        /// Gives back a new brain with the same rule-set info, so each seat has its own state.
        /// </summary>
        public IAIBrain NewInstance()
        {
            return new AIBrainSpadesEasy(m_ruleSetInfo);
        }

        #endregion
    }
}
