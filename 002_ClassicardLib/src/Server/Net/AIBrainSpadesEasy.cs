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
        /// Plain legal answer until this brain plays its own game: the lowest cards allowed.
        /// </summary>
        public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards)
        {
            m_BrainHelper.SelectLowestCards(game.Players[playerIdx], cmd, selectedCards);
        }

        /// <summary>
        /// Plain legal answer until this brain bids from its hand: the first bid offered.
        /// </summary>
        public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd)
        {
            cmd.SelectBid(cmd.PossibleBids[0]);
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
