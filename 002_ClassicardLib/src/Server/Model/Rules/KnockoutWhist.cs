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

		public KnockoutWhist(IGameWorld world)
		{
			m_gameWorld = world;
			m_dealCards = new DealCards(world);
			m_doTurnCycle = new DoTurnCycle(world);
			m_selectSuite = new SelectSuite(world);
		}

		/// <summary>
		/// Reads the house rules; highest score is best and the ace ranks high.
		/// </summary>
		public void Init(IRuleSetActiveHouseRules houseRules)
		{
			m_houseRules = houseRules;

			m_hrTrickCount = (KnockoutWhistHR.ValueTrickCount)m_houseRules.RuleGet((int)KnockoutWhistHR.Property.Trickcount);
			m_hrHonours = (KnockoutWhistHR.ValueHonours)m_houseRules.RuleGet((int)KnockoutWhistHR.Property.Honours);
			m_hrBreakingTrump = (KnockoutWhistHR.ValueBreakingTrump)m_houseRules.RuleGet((int)KnockoutWhistHR.Property.BreakingTrump);
			m_hrScoring = (KnockoutWhistHR.ValueScoring)m_houseRules.RuleGet((int)KnockoutWhistHR.Property.Scoring);
			m_hrNumberCards = (KnockoutWhistHR.ValueNumberCards)m_houseRules.RuleGet((int)KnockoutWhistHR.Property.NumberCards);

			m_gameWorld.RulesEx.PointSystemEx = PointSystem.HIGHEST_IS_BEST;
			m_gameWorld.SetRuleBasedCardValues(CardValueSystem.ACE_HIGHEST);
			m_gameWorld.PopulateDeck(0);
		}

		/// <summary>
		/// The match itself comes with the later Knockout Whist issue.
		/// </summary>
		public void BeginMatch()
		{
		}

		public void Update()
		{
		}

		/// <summary>
		/// Ending the game ends the whole match in the game world.
		/// </summary>
		void DoEndGame()
		{
			m_gameWorld.EndMatch();
		}
	}
}
