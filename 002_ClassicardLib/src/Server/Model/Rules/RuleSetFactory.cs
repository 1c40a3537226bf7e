/*
 * Builds the fixed list of supported card games once and serves it to ISupportedRuleSets callers
 * by count and by index.
 */
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;
using ClassicardLib.Properties;

namespace ClassicardLib.Server.Model.Rules
{
    public class RuleSetFactory : ISupportedRuleSets
    {
        /// <summary>
        /// Filled once in the constructor. Each entry holds its own house rules object.
        /// </summary>
        private IRuleSetInfo[] m_ruleSetInfo;

        /// <summary>
        /// Lists the six games in the order of the RuleSet enum, each with its own house rules.
        /// </summary>
        public RuleSetFactory()
        {
            // The index of each entry is its position here. For example, index 0 is Euchre and
            // index 5 is Romanian Whist.
            m_ruleSetInfo = new IRuleSetInfo[]
            {
                new RuleSetInfo(RuleSet.Euchre, Strings.TEXT_EUCHRE, new EuchreHR()),
                new RuleSetInfo(RuleSet.Hearts, Strings.TEXT_HEARTS, new HeartsHR()),
                new RuleSetInfo(RuleSet.OhHell, Strings.TEXT_OHHELL, new OhHellHR()),
                new RuleSetInfo(RuleSet.Spades, Strings.TEXT_SPADES, new SpadesHR()),
                new RuleSetInfo(RuleSet.KnockoutWhist, Strings.TEXT_KNOCKOUTWHIST, new KnockoutWhistHR()),
                new RuleSetInfo(RuleSet.RomanianWhist, Strings.TEXT_ROMANIANWHIST, new RomanianWhistHR()),
            };
        }

        public int Count
        {
            get
            {
                return m_ruleSetInfo.Length;
            }
        }

        public IRuleSetInfo this[int index]
        {
            get
            {
                // An index outside 0 to Count - 1 throws the array's IndexOutOfRangeException.
                return m_ruleSetInfo[index];
            }
        }
    }
}
