using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model.Rules;
using ClassicardLib.Server.Model.Rules.Concepts;
using ClassicardLib.Shared.Model;
using ClassicardLib.Shared.Net;
using Libs.Util.Container;
using System.Diagnostics.CodeAnalysis;

namespace ClassicardLib.Server.Net
{
    internal partial class AIBrainEuchreNormal : IAIBrain
    {
        private IDynamicArray<ICard> m_dealerCards;
        private BrainHelper m_brainHelper;
        private IRuleSetInfo m_ruleSetInfo;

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
