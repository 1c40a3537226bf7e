using Libs.Net.Concepts.Facade;

namespace ClassicardLib.Facade.Model
{
	public interface IPlayer
	{
		ICommand GetPendingCommand();
		int Id										{ get; }
			// client will need to lookup the TeamMgr with this ID to locate the bid structure
 
		byte ConnId									{ get; }
		ITeam Team									{ get; }
		bool IsDealer								{ get; }

		// Note: A player can be IsAIControlled even though GamerTag != null
		bool IsAIControlled							{ get; }
		bool IsAFK									{ get; }
		bool IsDeveloper							{ get; }
		bool IsInvisible							{ get; }
		PlayerState PlayerState						{ get; }

		bool IsTeamBid								{ get; }
		int BidChangeId								{ get; }					// Whenever a bid is changed, this Id is changed (if team bidding is enabled will be the same for all players of one team)
		bool IsBlindBid								{ get; }

		int GetPoints(PointType type);

		ICardList CardsInHand						{ get; }
		ITricks Tricks								{ get; }

		// Internal Methods - but somehow needed to be public
		// so the storage lib can use them.
		void SYS_SetAFK(bool bAFK);
		void SYS_SetInvisible(bool bInvisible);

		event DOnCardToPile OnCardToPile;

		object Tag									{ get; set; }
	}
}
