/*
 * One house rule with its name, number of values and current value; values are looked up by id.
 */
namespace ClassicardLib.Shared.Model
{
	// HouseRule
	public interface IRuleSetHouseRule
	{
		int Id								{ get; }
		string Name							{ get; }
		int NumValues						{ get; }
		IRuleSetHouseRuleValue Value		{ get; }				// get/set through IRuleSetHouseRuleEx
		IRuleSetHouseRuleValue GetValueById(int valueId);
	}
}
