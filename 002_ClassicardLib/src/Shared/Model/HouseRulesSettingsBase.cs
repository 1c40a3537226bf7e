/*
 * The shared house-rule settings of one rule set: the rule set, a chosen variant id and a list of
 * house rules that subclasses fill. The regular constructor sizes the list to maxRules and calls
 * the virtual SetToDefaults; the shadow constructor starts with an empty list. Serialize writes
 * the rule set, the variant id and the list in that order, and Deserialize reads them back in the
 * same order.
 */
using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;

using ClassicardLib.Facade.Model;
using Libs.Util.Container;

namespace ClassicardLib.Shared.Model {
    public partial class HouseRulesSettingsBase : IHouseRuleSettings, IGameState {
        RuleSet m_ruleSet;
        int m_variantId;
        protected DynamicArrayEx<IHouseRule> m_rules;
        /// <summary>
        /// The tag is not serialized, so it stays local to each side.
        /// </summary>
        object m_tag;

        /// <summary>
        /// Builds the blank settings that replication fills; the list grows to what arrives.
        /// </summary>
        public HouseRulesSettingsBase(ShadowConstructorOnly v) {
            m_rules = new DynamicArrayEx<IHouseRule>(0);
        }

        /// <summary>
        /// Settings of the rule set with room for maxRules rules, which the subclass adds.
        /// </summary>
        public HouseRulesSettingsBase(RuleSet ruleSet, int maxRules) {
            m_ruleSet = ruleSet;
            m_rules = new DynamicArrayEx<IHouseRule>(maxRules);
            // The list already exists here, so a subclass override of SetToDefaults, which runs
            // before the subclass constructor body, can add rules to it.
            SetToDefaults();
        }

        /// <summary>
        /// The base has nothing to reset.
        /// </summary>
        public virtual void SetToDefaults() {
        }

        #region Properties
        public RuleSet RuleSet { get { return m_ruleSet; } }

        #endregion

        #region IHouseRuleSettings Members

        public int RuleVariantId {
            get { return m_variantId; }
            set {
                m_variantId = value;
            }
        }

        public IConstArray<IHouseRule> Rules {
            get { return m_rules; }
        }
        #endregion

        #region IHouseRuleSettings Members

        public object Tag {
            get { return m_tag; }
            set { m_tag = value; }
        }
        #endregion

        #region IShadowable Members

        ShadowTag m_shadowTag;

        public ShadowTag SYS_Tag {
            get { return m_shadowTag; }
            set { m_shadowTag = value; }
        }

        public void Serialize(IShadowWriter writer, bool bIsClassFieldScan) {
            writer.Write(m_ruleSet);
            writer.Write(m_variantId);
            m_rules.Serialize(writer);
        }

        public void Deserialize(IShadowReader reader) {
            reader.Read(out m_ruleSet);
            reader.Read(out m_variantId);
            m_rules.Deserialize(reader);
        }
        #endregion


        #region IShadowable Members


        public void DeserializationComplete() {
        }

        #endregion
    }
}
