using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;

using ShadowConstructorOnly = Libs.Net.Shadow.ShadowConstructorOnly;

using Libs.Net;
using Libs.Net.Concepts.Shared;

namespace ClassicardLib.Server.Model
{
	public class HouseRulesSettings : HouseRulesSettingsBase, IGameState
	{
		public HouseRulesSettings(ShadowConstructorOnly v) :
		base(v)
		{
			// Runs right after the base shadow constructor, so a new settings object never carries
			// unset values.
			SetToDefaults();
		}

		/// <summary>
		/// The rule set's variant and the value of each of its active house rules, as the
		/// clients are to see them.
		/// </summary>
		public HouseRulesSettings(RuleSet ruleSet, IRuleSetActiveHouseRules activeHouseRules) :
		base(ruleSet, activeHouseRules.RuleCount)
		{
			RuleVariantId = activeHouseRules.VariantId;
			for (int i = 0; i < activeHouseRules.RuleCount; i++)
			{
				int id = activeHouseRules.RuleIdAt(i);
				m_rules.Add(new HouseRule(id, activeHouseRules.RuleGet(id)));
			}
		}
	}
}
