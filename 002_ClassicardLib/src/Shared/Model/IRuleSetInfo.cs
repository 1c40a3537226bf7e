using ClassicardLib.Shared.Model;
using ClassicardLib.Facade.Model;

namespace ClassicardLib.Shared.Model
{
	// Basic information about a rule set.
	public interface IRuleSetInfo
	{
        IRuleSetHouseRules HouseRules       { get; }
		RuleSet RuleSet						{ get; }			// The card game the rules are for
		string Name							{ get; }			// = HouseRules.Name; - NAME OF THE HOUSE RULE SET
	}
}
