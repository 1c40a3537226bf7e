using Libs.Net.Concepts.Shared;
using Libs.Net.Shadow;

using ClassicardLib.Facade.Model;
using Libs.Util.Container;

namespace ClassicardLib.Shared.Model {
    public partial class HouseRulesSettingsBase : IHouseRuleSettings {
        /// <summary>
        /// Base house rule settings: a variant id, the rule list and an opaque tag that is synced
        /// through shadowing.
        /// </summary>
        int m_variantId;
        protected DynamicArrayEx<IHouseRule> m_rules;
        object m_tag;

        /// <summary>
        /// Empty here; subclasses fill in rule defaults.
        /// </summary>
        public virtual void SetToDefaults() {
        }

        #region Properties
        public RuleSet RuleSet { get { return m_ruleSet; } }

        #endregion

        #region IHouseRuleSettings Members

        /// <summary>
        /// The setter stores the value without validating it against the available variants.
        /// </summary>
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
        #endregion


        #region IShadowable Members


        public void DeserializationComplete() {
        }

        #endregion
    }
}
