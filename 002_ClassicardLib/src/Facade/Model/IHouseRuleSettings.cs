/*
 * The house rules a game runs with: the variant id and each rule's chosen value.
 */
using Libs.Util.Container;

namespace ClassicardLib.Facade.Model
{
	public interface IHouseRuleSettings
	{
		int RuleVariantId										{ get; }
		IConstArray<IHouseRule> Rules							{ get; }
		object Tag												{ get; set; }
	}
}
