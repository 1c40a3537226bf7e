using Libs.Util;
using ClassicardLib.Facade.Model;
using ClassicardLib.Shared.Model;
using ClassicardLib.Server.Net;

namespace ClassicardLib.Client.Model
{
	/// <summary>
	/// Passes through to the server for its information.
	/// </summary>
	public class ServerInfo
	{
	
		#region Static Members

		/// <summary>
		/// The cast assumes that the server info object implements ISupportedRuleSets; otherwise it
		/// throws.
		/// </summary>
		static public ISupportedRuleSets GetSupportedRuleSets()
		{
			return (ISupportedRuleSets)TheServer.GetServerInfoObject();
		}

		/// <returns>The supported rule set of that game, or null.</returns>
		static public IRuleSetInfo GetRuleSet(RuleSet ruleSet)
		{
			ISupportedRuleSets ruleSets = GetSupportedRuleSets();
			for (int i = 0; i < ruleSets.Count; i++)
			{
				if (ruleSets[i].RuleSet == ruleSet)
				{
					return ruleSets[i];
				}
			}
			return null;
		}
		#endregion
	}
}
