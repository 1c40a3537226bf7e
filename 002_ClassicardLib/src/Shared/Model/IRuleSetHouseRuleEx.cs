/*
 * A house rule whose choice can be stepped or set by content id.
 */
namespace ClassicardLib.Shared.Model
{
	// HouseRule Editable
	public interface IRuleSetHouseRuleEx : IRuleSetHouseRule
	{
		void NextChoice();
		void PreviousChoice();
		void SetChoice(int contentId);
	}
}
