/*
 * Keeps the rule settings both sides of a game share: the rule set, trump suite, point system,
 * house rules and what each score display place shows. The server fills them in, and Serialize and
 * Deserialize replicate them in one fixed order. OnRuleEvent lets rule code raise numbered events
 * tagged with a connection id.
 */
using System;
using Libs.Net.Shadow;
using Libs.Net.Concepts.Shared;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Shared.Model
{
    public partial class RulesBase : IRules, IGameState
    {
        RuleSet m_ruleSet;
        protected CardSuite m_trumpSuite;
        protected PointSystem m_pointSystem;
        /// <summary>
        /// What each place of the score display shows; the server's RulesEx sets them.
        /// </summary>
        protected DisplayPointsHints m_displayPointsHintsPrimary;
        protected DisplayPointsHints m_displayPointsHintsSecondary;
        protected DisplayPointsHints m_displayPointsHintsScore;
        IHouseRuleSettings m_houseRules;
        object m_tag;
        public event DOnRuleEvent OnRuleEvent;
        ShadowTag m_shadowTag;

        /// <summary>
        /// Used before replication fills the object: SetToDefaults is not called, so the fields
        /// keep their types' default values until Deserialize runs.
        /// </summary>
        public RulesBase(ShadowConstructorOnly v)
        {
            m_ruleSet = RuleSet.UNDEFINED;
        }

        public RulesBase(RuleSet ruleset)
        {
            m_ruleSet = ruleset;
            // SetToDefaults is virtual, so a derived override runs here, before the derived
            // constructor's body.
            SetToDefaults();
        }

        protected void SendOnRuleEvent(int eventId, byte connId)
        {
            try
            {
                // With no handler attached the event is skipped; an exception thrown by a handler
                // is caught and dropped, so the caller carries on.
                if (OnRuleEvent != null)
                {
                    // The cast this as IRules always succeeds, because the class implements
                    // IRules.
                    OnRuleEvent(this as IRules, eventId, connId);
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Resets only the trump suite, point system and display hints; RuleSet, HouseRules and Tag
        /// keep their values.
        /// </summary>
        public virtual void SetToDefaults()
        {
            m_trumpSuite = CardSuite.Invalid;
            m_pointSystem = PointSystem.HIGHEST_IS_BEST;
            m_displayPointsHintsPrimary = DisplayPointsHints.WINS;
            m_displayPointsHintsSecondary = DisplayPointsHints.POINTS;
            m_displayPointsHintsScore = DisplayPointsHints.WINS;
        }

        public RuleSet RuleSet
        {
            get { return m_ruleSet; }
        }

        public IHouseRuleSettings HouseRules
        {
            get { return m_houseRules; }
            set { m_houseRules = value; }
        }
        
        public PointSystem PointSystem
        {
            get { return m_pointSystem; }
        }

        public CardSuite TrumpSuite
        {
            get { return m_trumpSuite; }
        }

        public DisplayPointsHints DisplayPointsHintsPrimary
        {
            get { return m_displayPointsHintsPrimary; }
        }

        public DisplayPointsHints DisplayPointsHintsSecondary
        {
            get { return m_displayPointsHintsSecondary; }
        }

        public DisplayPointsHints DisplayPointsHintsScore
        {
            get { return m_displayPointsHintsScore; }
        }

        public object Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }

        public ShadowTag SYS_Tag
        {
            get { return m_shadowTag; }
            set { m_shadowTag = value; }
        }

        public void Serialize(IShadowWriter writer, bool bIsClassFieldScan)
        {
            // Written in the same order that Deserialize reads; Tag, SYS_Tag and the event
            // handlers are not replicated.
            writer.Write(m_ruleSet);
            writer.Write(m_trumpSuite);
            writer.Write(m_pointSystem);
            writer.Write(m_displayPointsHintsPrimary);
            writer.Write(m_displayPointsHintsSecondary);
            writer.Write(m_displayPointsHintsScore);
            writer.Write(m_houseRules);
        }

        public void Deserialize(IShadowReader reader)
        {
            // This also overwrites the rule set, so an instance built through the shadow
            // constructor loses UNDEFINED here.
            reader.Read(out m_ruleSet);
            reader.Read(out m_trumpSuite);
            reader.Read(out m_pointSystem);
            reader.Read(out m_displayPointsHintsPrimary);
            reader.Read(out m_displayPointsHintsSecondary);
            reader.Read(out m_displayPointsHintsScore);
            reader.Read(out m_houseRules);
        }

        #region IGameState Members

        /// <summary>
        /// Nothing to rebuild after reading, since every value is read straight into its field.
        /// </summary>
        public void DeserializationComplete() { }

        #endregion
    }
}
