/*
 * Null-object house rules: there are no rules, the variant is 0, lookups give 0 or null, and a
 * lookup with a default gives back that default.
 */
namespace ClassicardLib.Server.Model.Rules
{
    using ClassicardLib.Shared.Model;

    public class RuleSetActiveHouseRulesNull : IRuleSetActiveHouseRules
    {
        public bool IsNullObject { get { return true; } }
        #region IRuleSetActiveHouseRules Members

        public int VariantId { get { return 0; } }

        public int RuleCount { get { return 0; } }
        public int RuleIdAt(int idx)
        {
            return 0;
        }

        public int RuleGet(int id) { return 0; }

        public int RuleGetAssociatedValue(int id) { return 0; }

        /// <summary>
        /// Callers that pass a default get it back unchanged.
        /// </summary>
        public int RuleGet(int id, int defaultValue) { return defaultValue; }

        public object RuleGetTag(int id) { return null; }
        #endregion
    }
}
