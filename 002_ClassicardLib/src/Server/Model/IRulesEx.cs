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

		// What the places of the score display (Primary, Secondary, Score) show; see RulesEx
		void SetPointsDisplayHints(int hints);
		void SetPointsDisplayHints(DisplayPointsType place);
		void SetPointsDisplayHints(DisplayPointsType place, int pointTypeBits);
		void SetPointsDisplayHints(DisplayPointsType place, PointsDisplayHints hints);
		void SetPointsDisplayHints(DisplayPointsType place, params DisplayPointsType[] counters);
		void SetPointsDisplayHints(DisplayPointsType place, DisplayPointsHints hints);
	}
}
