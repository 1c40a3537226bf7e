/*
 * The read-only view of a running game that clients and players use: rules, deck, players, pile,
 * teams, score board and lobby, the round, turn-cycle and turn counters, events at the end of
 * rounds, turn cycles and matches, and a Tag slot.
 */
using Libs.Net.Concepts.Facade;
using Libs.Util.Container;

namespace ClassicardLib.Facade.Model
{
	// Players can use this interface, for
	// example to evaluate the game state for bidding
	public interface IGame
	{
		bool IsSinglePlayer							{ get; }
		GameState State								{ get; }

		IRules Rules								{ get; }
		IDeck Deck									{ get; }
		IConstArray<IPlayer> Players				{ get; }
		IPile Pile									{ get; }
		ITeamMgr TeamMgr							{ get; }
		IScoreBoard ScoreBoard						{ get; }
		IGameLobby GameLobby						{ get; }

		int Round									{ get; }
		int TurnCycle								{ get; }
		int Turn									{ get; }
		int ResponseTimeLimit						{ get; }

		event DOnRoundEnd OnRoundEnd;
		event DOnTurnCycleEnd OnTurnCycleEnd;
		event DOnMatchEnd OnMatchEnd;

		object Tag									{ get; set; }
	}
}
