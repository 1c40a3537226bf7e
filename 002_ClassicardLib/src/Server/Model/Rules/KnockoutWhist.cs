using Microsoft.Xna.Framework;

using Libs.Util;

using ClassicardLib.Shared.Model;
using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model.Rules.Concepts;

namespace ClassicardLib.Server.Model.Rules
{
	/// <summary>
	/// Knockout Whist rule set; trick, round and active-player state is held as player indices.
	/// </summary>
	public class KnockoutWhist : IRuleSet
	{
		/// <summary>
		/// The configured house rules for this variant.
		/// </summary>
		IRuleSetActiveHouseRules m_houseRules;

		DealCards m_dealCards;

		/// <summary>
		/// References the parent game world.
		/// </summary>
		IGameWorld m_gameWorld;

		/// <summary>
		/// This player won the round.
		/// </summary>
		int m_roundWinnerPlayerIdx;

		/// <summary>
		/// This player won the trick.
		/// </summary>
		int m_turnWinnerPlayerIdx;

		/// <summary>
		/// Indicates the player active in the game.
		/// </summary>
		int m_activePlayerIdx;

		int m_NofPlayers;
		int m_turnCyclesLeft;

		// kept for debug purposes...
		CardSuite m_trumpSuite;

		DoTurnCycle m_doTurnCycle;

		SelectSuite m_selectSuite;
		KnockoutWhistHR.ValueBreakingTrump m_hrBreakingTrump;
		KnockoutWhistHR.ValueHonours m_hrHonours;
		KnockoutWhistHR.ValueScoring m_hrScoring;
		KnockoutWhistHR.ValueTrickCount m_hrTrickCount;
		KnockoutWhistHR.ValueNumberCards m_hrNumberCards;

		bool m_bTrumpBroken;
		bool m_bKnockoutTwoSentInRound;

		/// <summary>
		/// Ending the game ends the whole match in the game world.
		/// </summary>
		void DoEndGame()
		{
			m_gameWorld.EndMatch();
		}
	}
}
