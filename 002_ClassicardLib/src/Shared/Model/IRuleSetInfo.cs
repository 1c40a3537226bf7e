using ClassicardLib.Shared.Model;

namespace ClassicardLib.Shared.Model
{
	// Basic information about a rule set.
	public interface IRuleSetInfo
	{
        IRuleSetHouseRules HouseRules       { get; }
		string Name							{ get; }			// = HouseRules.Name; - NAME OF THE HOUSE RULE SET
	}
}
