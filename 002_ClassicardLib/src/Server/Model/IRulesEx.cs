using ClassicardLib.Facade.Model;

namespace ClassicardLib.Server.Model
{
	// Players can use this interface, for
	// example to evaluate the game state for bidding
	public interface IRulesEx : IRules
	{
		new PointSystem PointSystemEx				{ get; set; }
		new CardSuite TrumpSuiteEx					{ get; set; }

		void SendEvent(int eventId, int playerId);
	}
}
