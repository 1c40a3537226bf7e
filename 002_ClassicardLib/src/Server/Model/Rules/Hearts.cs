using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model.Rules.Concepts;

using p = ClassicardLib.Properties.Strings;

using Libs.Net.Concepts.Facade;
using Libs.Util.Container;

namespace ClassicardLib.Server.Model.Rules
{
	public partial class Hearts : IRuleSet
	{
		const int MAX_SCORE_PER_ROUND = 100;

		/// <summary>
		/// Shooting the sun counts double the moon: 52 against 26.
		/// </summary>
		const int POINTS_SHOOTING_THE_MOON = 26;
		const int POINTS_SHOOTING_THE_SUN = 52;

		enum State
		{
			BeginGame,
			BeginRound,
			SelectPassCards,
			SelectStartingPlayer,
			TurnCycle,
			EndTurnCycle,
			EndRoundInit,
			EndRound,
			EndGame,
		}

		IRuleSetActiveHouseRules m_houseRules;
		DealCards m_dealCards;
		DoTurnCycle m_doTurnCycle;
		PassCards m_passCards;
		IGameWorld m_game;
		CardTarget[] m_targets;
		State m_state;
		DynamicArray<CardTarget> m_passingCycle;
		int m_passingIdx;
		CardTarget m_passDirection;
		int m_activePlayerIdx;
		int m_dealerIdx;
		bool m_bTestPureHearts;

		bool m_bStateHeartsBroken;

		bool m_hrTeams;
		HeartsHR.ValueStartingPlayer m_hrStartingPlayer;
		HeartsHR.ValueFirstRound m_hrFirstRound;
		HeartsHR.ValueBreakingHearts m_hrBreakingHearts;
		HeartsHR.ValuePassing m_hrPassing;
		HeartsHR.ValueShootingTheMoon m_hrShootingTheMoon;
		HeartsHR.ValueShootingTheMoonRequirements m_hrShootingTheMoonRequirements;
		HeartsHR.ValueShootingTheSun m_hrShootingTheSun;
		HeartsHR.ValueHeartCardValue m_hrHeartCardValue;
		HeartsHR.ValueQueenOfHeartsValue m_hrQueenOfHeartsValue;
		int m_hrQueenOfHeartsValueEx;
		int m_hrAceOfSpadesValue;
		int m_hrKingOfSpadesValue;
		int m_hrQueenOfSpadesValue;
		int m_hrQueenOfDiamondsValue;
		int m_hrJackOfDiamondsValue;
		int m_hrQueenOfClubsValue;
		int m_hrSevenOfClubsValue;
		HeartsHR.ValueBoosterNine m_hrBoosterNine;
		HeartsHR.ValueJokers m_hrJokers;
		int m_hrTargetValue;

		public void BeginMatch()
		{
			m_state = State.BeginGame;
		}

		void DoBeginGame()
		{
			m_state = State.BeginRound;
			m_passingIdx = 0;

			// Round points and player state are reset before teams are set, so every round starts
			// from zero.
			m_game.SetToFirstRound();
			m_game.SetAllPlayerPoints(PointType.Round, 0);
			m_game.SetAllPlayerState(PlayerState.Abstaining);
			m_game.SetAllPlayerCardsInHandShowPolicy(CardShowPolicy.Show, true);

			m_game.RulesEx.SetPointsDisplayHints(DisplayPointsType.Round, PointsDisplayHints.Cleared);
			m_game.RulesEx.SetPointsDisplayHints(DisplayPointsType.Cumulative, PointsDisplayHints.Cleared);
			// Primary and Score show the actual cumulative total; Secondary shows round points as
			// negative numbers.
			m_game.RulesEx.SetPointsDisplayHints(DisplayPointsType.Primary, PointsDisplayHints.Actual | PointsDisplayHints.Cumulative);
			m_game.RulesEx.SetPointsDisplayHints(DisplayPointsType.Secondary, PointsDisplayHints.Round | PointsDisplayHints.MakeNegative);
			m_game.RulesEx.SetPointsDisplayHints(DisplayPointsType.Score, PointsDisplayHints.Actual | PointsDisplayHints.Cumulative);

			// With teams on, North/South play against East/West; otherwise each player plays
			// alone.
			if (m_hrTeams)
			{
				m_game.TeamMgrEx.SetTeamTemplate(TeamTemplate.NorthSouth_Vs_EastWest);
			}
			else
			{
				m_game.TeamMgrEx.SetTeamTemplate(TeamTemplate.Individuals);
			}
		}

		void DoEndInitRound()
		{
			m_state = State.EndRound;
			// The state moves to EndRound before the sleep, so scoring runs on the next step,
			// after the delay.
			m_game.Sleep(DelayTypes.EndRoundDelay);
		}

		void DoEndRound()
		{
			// The round counter moves on before points are counted and before the end condition is
			// checked.
			m_game.NextRound();
			CalcPlayerRoundPoints();

			if (!EndConditionMet())
			{
				m_state = State.BeginRound;
			}
			else
			{
				m_state = State.EndGame;
			}
		}

		void DoEndGame()
		{
			// End-of-game awards are given before the match is closed.
			CheckForEndGameScoreAwards();
			m_game.EndMatch();
		}

		/// <summary>
		/// Only the first turn cycle is safe, and only under the Safe first-round house rule.
		/// </summary>
		bool IsSafeTurn { get { return m_game.TurnCycle == 0 && m_hrFirstRound == HeartsHR.ValueFirstRound.Safe; } }
	}
}
