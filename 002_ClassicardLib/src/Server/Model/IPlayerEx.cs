/*
 * A server-side player with a writable dealer flag, state, bid, team bid, blind-bid flag and
 * points, and server-side hand, tricks and team. Bidding stores each answer in BidEx and
 * IsBlindBidEx.
 */
using ClassicardLib.Facade.Model;
using Libs.Net.Concepts.Facade;
using ClassicardLib.Server.Model.Async;

namespace ClassicardLib.Server.Model
{
	public interface IPlayerEx : IPlayer
	{
		bool IsDealerEx								{ get; set; }
		ICardListEx CardsInHandEx					{ get; }
		ITricksEx TricksEx							{ get; }
		ITeamEx TeamEx								{ get; }
		PlayerState StateEx							{ get; set; }
		bool IsBlindBidEx							{ get; set; }
		BidType BidEx								{ get; set; }
		BidType TeamBidEx							{ get; set; }

		void SetPoints(PointType type, int points);
		void AddPoints(PointType type, int points);
	}
}
