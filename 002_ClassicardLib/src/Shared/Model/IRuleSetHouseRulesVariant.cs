/*
 * A named house rules variant that gives each rule's choice by rule id.
 */
namespace ClassicardLib.Shared.Model
{
	public interface IRuleSetHouseRulesVariant
	{
		int Id								{ get; }
		string Name							{ get; }
		string Desc							{ get; }
		int GetChoice(int ruleId);
	}
}
