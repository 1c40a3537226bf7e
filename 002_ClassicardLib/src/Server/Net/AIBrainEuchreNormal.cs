using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model.Rules;
using ClassicardLib.Server.Model.Rules.Concepts;
using ClassicardLib.Shared.Model;
using Libs.Util.Container;
using System.Diagnostics.CodeAnalysis;

namespace ClassicardLib.Server.Net
{
    internal partial class AIBrainEuchreNormal : IAIBrain
    {
        private IDynamicArray<ICard> m_dealerCards;
        private BrainHelper m_brainHelper;
        private IRuleSetInfo m_ruleSetInfo;

        public AIBrainEuchreNormal(IRuleSetInfo ruleSetInfo)
        {
            m_ruleSetInfo = ruleSetInfo;
            m_brainHelper = new BrainHelper();
        }

        /// <summary>
        /// Plain legal answer until this brain chooses from its hand.
        /// </summary>
        public void SelectSuite(IGame game, int playerIdx, ICommandPlayerSelectSuite cmd)
        {
            cmd.SelectSuite(CardSuite.Clubs);
        }

        /// <summary>
        /// Plain legal answer until this brain plays its own game: the lowest cards allowed.
        /// </summary>
        public void SelectCards(IGame game, int playerIdx, ICommandPlayerSelectCards cmd, Libs.Util.Container.DynamicArray<int> selectedCards)
        {
            m_brainHelper.SelectLowestCards(game.Players[playerIdx], cmd, selectedCards);
        }

        /// <summary>
        /// Plain legal answer until this brain bids from its hand: the first bid offered.
        /// </summary>
        public void SelectBid(IGame game, int playerIdx, ICommandPlayerSelectBid cmd)
        {
            cmd.SelectBid(cmd.PossibleBids[0]);
        }

        /// <summary>
        /// Creates a new brain with the same rule-set info only. Dealer cards and helper state are
        /// not copied.
        /// </summary>
        public IAIBrain NewInstance()
        {
            return new AIBrainEuchreNormal(m_ruleSetInfo);
        }
    }
}
