/*
 * Read access to the house rules in effect: the variant, rule ids by index, and each rule's value,
 * associated value and tag.
 */
namespace ClassicardLib.Shared.Model
{
	public interface IRuleSetActiveHouseRules
	{
		bool IsNullObject					{ get; }
		int VariantId						{ get; }
		int RuleCount						{ get; }
		int RuleIdAt(int idx);
		int RuleGet(int propertyId);
		int RuleGetAssociatedValue(int propertyId);
		object RuleGetTag(int propertyId);
		int RuleGet(int propertyId, int defaultValue);
	}
}
