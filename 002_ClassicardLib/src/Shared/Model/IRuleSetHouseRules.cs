/*
 * Editable house rules of a rule set: step, set or reset the variant, list rules by index or id,
 * find a rule's parent, and step a rule's choice. MenuHouseRules edits the rules through these
 * members and shows the variant name.
 */
namespace ClassicardLib.Shared.Model
{
	// Enhance this type by the capability to manage house rules
	public interface IRuleSetHouseRules : IRuleSetActiveHouseRules
	{
		int VariantCount					{ get; }
		IRuleSetHouseRulesVariant Variant	{ get; }
		void VariantSet(IRuleSetHouseRulesVariant variant);
		void VariantSetDefault();
		void VariantNext();
		void VariantPrevious();
		bool VariantIsCustom				{ get; }
		string VariantGetName(int id);

		int Count							{ get; }
		IRuleSetHouseRule this[int index]	{ get; }
		IRuleSetHouseRule Get(int id);
		int GetParentId(int id);

		void NextChoice(IRuleSetHouseRule rule);
		void PreviousChoice(IRuleSetHouseRule rule);
		
	}
}
