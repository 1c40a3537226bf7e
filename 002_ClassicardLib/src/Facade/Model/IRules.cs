namespace ClassicardLib.Facade.Model
{
	// Players can use this interface, for
	// example to evaluate the game state for bidding
	public interface IRules
	{
		IHouseRuleSettings HouseRules				{ get; }

		PointSystem PointSystem						{ get; }
		CardSuite TrumpSuite						{ get; }		// Must not be used during bidding! Must only be used while playing!

		event DOnRuleEvent OnRuleEvent;

		object Tag									{ get; set; }
	}
}
