using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;
using ClassicardLib.Shared.Properties;

namespace ClassicardLib.Server.Model.Rules
{
    /// <summary>
    /// Serves the supported rule sets by index, with Count giving how many there are.
    /// </summary>
    public class RuleSetFactory : ISupportedRuleSets
    {
        private IRuleSetInfo[] m_ruleSetInfo;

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
                // The index is not checked, so a value outside 0 to Count - 1 throws.
                return m_ruleSetInfo[index];
            }
        }
    }
}
