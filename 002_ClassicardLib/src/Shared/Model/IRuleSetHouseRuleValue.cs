namespace ClassicardLib.Shared.Model
{
	// HouseRuleValue, (title, desc, contentId) - static instance
	public interface IRuleSetHouseRuleValue
	{
		string Name							{ get; }
		string Description					{ get; }
		int ContentId						{ get; }
		int AssociatedValue					{ get; }
		object Tag							{ get; }
	}
}
