using Libs.Net.Shadow;
using Libs.Util.Container;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model
{
    public class RulesEx : RulesBase, IRulesEx
    {
        IConstArray<IPlayer> m_players;
        
        /// <summary>
        /// Unlike the base shadow constructor, this one applies SetToDefaults.
        /// </summary>
        public RulesEx(ShadowConstructorOnly v)
            : base(v)
        {
            SetToDefaults();
        }

        public RulesEx(RuleSet ruleSet,
            IRuleSetActiveHouseRules activeHouseRules,
            IConstArray<IPlayer> players) : 
            base(ruleSet)
        {
            HouseRules = new HouseRulesSettings
                (ruleSet, activeHouseRules);
            m_players = players;
            // base(ruleSet) has already run SetToDefaults once. This second call runs after
            // HouseRules and m_players are set.
            SetToDefaults();
        }

        public override void SetToDefaults()
        {
            base.SetToDefaults();
        }
        
        /// <summary>
        /// These give the server write access to values that RulesBase only exposes for reading.
        /// </summary>
        public PointSystem PointSystemEx
        {
            get { return m_pointSystem; }
            set { m_pointSystem = value; }
        }
        
        public CardSuite TrumpSuiteEx
        {
            get { return m_trumpSuite; }
            set { m_trumpSuite = value; }
        }

        /// <summary>
        /// The score hint is left unchanged.
        /// </summary>
        public void SetPointsDisplayHints(DisplayPointsHints hint)
        {
            m_displayPointsHintsPrimary = hint;
            m_displayPointsHintsSecondary = hint;
        }
    }
}
