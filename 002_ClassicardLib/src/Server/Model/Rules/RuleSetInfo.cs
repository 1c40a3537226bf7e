using Microsoft.Xna.Framework;

using Libs.Util;

using ClassicardLib.Shared.Model;
using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model.Rules.Concepts;

namespace ClassicardLib.Server.Model.Rules
{
	public partial class RuleSetInfo : IRuleSetInfo
	{
		#region Member Members

		/// <summary>
		/// Read-only descriptors of one rule set: its name, house rules and rule set.
		/// </summary>
		RuleSet m_ruleSet;
		string m_strName;
		IRuleSetHouseRules m_houseRules;

		public RuleSetInfo(RuleSet ruleSet, string strName, IRuleSetHouseRules houseRules)
		{
			m_ruleSet = ruleSet;
			m_strName = strName;
			m_houseRules = houseRules;
		}

		public RuleSet RuleSet
		{
			get { return m_ruleSet; }
		}

		public IRuleSetHouseRules HouseRules
		{
			get { return m_houseRules; }
		}

		public string Name
		{
			get { return m_strName; }
		}

		#endregion
	}
}
