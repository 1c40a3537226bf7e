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
        /// Plays the highest card allowed when it takes the trick, else the lowest.
        /// </summary>
        public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards)
        {
            ICard card = BrainTrickHelper.SelectEasyPlay(game, game.Players[playerIdx]);
            if (card != null)
            {
                selectedCards.Add(card.Id);
            }
            m_BrainHelper.SelectLowestCards(game.Players[playerIdx], cmd, selectedCards);
        }

        /// <summary>
        /// Turns the cards up when asked blind, then bids the count of its aces and kings and of
        /// its spades past the third, or the allowed bid nearest it.
        /// </summary>
        public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd)
        {
            m_expectAdditionalBid = BrainTrickHelper.Contains(cmd.PossibleBids, BidType.ShowCards);
            if (m_expectAdditionalBid)
            {
                cmd.SelectBid(BidType.ShowCards);
                return;
            }

            ICardList hand = game.Players[playerIdx].CardsInHand;
            int count = System.Math.Max(0, BrainTrickHelper.CountSuit(hand, CardSuite.Spades) - 3);
            for (int i = 0; i < hand.Count; i++)
            {
                count += hand[i].TypeId == CardTypeId.Ace || hand[i].TypeId == CardTypeId.King ? 1 : 0;
            }
            cmd.SelectBid(BrainTrickHelper.NearestBid(cmd.PossibleBids, count));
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
