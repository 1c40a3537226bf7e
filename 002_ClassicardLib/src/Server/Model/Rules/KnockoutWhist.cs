using Microsoft.Xna.Framework;

using Libs.Util;

using ClassicardLib.Shared.Model;
using ClassicardLib.Facade.Model;
using ClassicardLib.Server.Model.Rules.Concepts;
using ClassicardLib.Server.Model.Rules.Util;
using ClassicardLib.Facade.Model.Rules;

using Libs.Util.Container;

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

		enum State
		{
			BeginGame,
			BeginRound,
			SelectTrump,
			TrumpSelected,
			BeginTurnCycle,
			EndTurnCycle,
			EndRoundInit,
			EndRound,
			EndGame,
		}

		/// <summary>
		/// Holding all four trump honours (ace, king, queen, jack) scores 4 points, three of them 2.
		/// </summary>
		const int POINTS_FOUR_HONOURS = 4;
		const int POINTS_THREE_HONOURS = 2;

		/// <summary>
		/// A rubber is won by the first player to win two games.
		/// </summary>
		const int RUBBER_GAMES = 2;

		/// <summary>
		/// A game won in two hands is short (KISHORT); one of ten hands and more is long (LONGDRAG).
		/// </summary>
		const int SHORT_GAME_HANDS = 2;
		const int LONG_GAME_HANDS = 10;

		State m_state;
		int m_dealerIdx;

		/// <summary>
		/// Hands played in the current game; each deals one card fewer.
		/// </summary>
		int m_handIdx;

		DynamicArray<int> m_numCardsPerPlayer = new DynamicArray<int>(ServerConstants.MAX_PLAYERS);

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

		public void BeginMatch()
		{
			m_state = State.BeginGame;
		}

		/// <summary>
		/// A step of the match. A concept that has begun (dealing, the trump choice, a trick) runs
		/// to its end before the state machine moves on.
		/// </summary>
		public void Update()
		{
			if (m_dealCards.IsActive)
			{
				m_dealCards.Update();
				return;
			}
			if (m_selectSuite.IsActive)
			{
				m_selectSuite.Update();
				return;
			}
			if (m_doTurnCycle.IsActive)
			{
				m_doTurnCycle.Update();
				return;
			}

			switch (m_state)
			{
				case State.BeginGame:
					DoBeginGame();
					break;
				case State.BeginRound:
					DoBeginRound();
					break;
				case State.SelectTrump:
					DoSelectTrump();
					break;
				case State.TrumpSelected:
					DoTrumpSelected();
					break;
				case State.BeginTurnCycle:
					DoBeginTurnCycle();
					break;
				case State.EndTurnCycle:
					DoEndTurnCycle();
					break;
				case State.EndRoundInit:
					DoEndRoundInit();
					break;
				case State.EndRound:
					DoEndRound();
					break;
				case State.EndGame:
					DoEndGame();
					break;
			}
		}

		/// <summary>
		/// Every player plays alone; the dealer is drawn at random. The points shown are the
		/// match total (PointType.Round) and those of the hand.
		/// </summary>
		void DoBeginGame()
		{
			m_NofPlayers = m_gameWorld.PlayerListEx.Count;
			m_dealerIdx = m_gameWorld.Random(0, m_NofPlayers);

			m_gameWorld.SetToFirstRound();
			m_gameWorld.SetAllPlayerPoints(PointType.Round, 0);
			m_gameWorld.SetAllPlayerCardsInHandShowPolicy(CardShowPolicy.Show, true);
			m_gameWorld.TeamMgrEx.SetTeamTemplate(TeamTemplate.Individuals);
			m_gameWorld.RulesEx.SetPointsDisplayHints(DisplayPointsType.Primary, PointsDisplayHints.Actual | PointsDisplayHints.Cumulative);
			m_gameWorld.RulesEx.SetPointsDisplayHints(DisplayPointsType.Secondary, PointsDisplayHints.Round);
			m_gameWorld.RulesEx.SetPointsDisplayHints(DisplayPointsType.Score, PointsDisplayHints.Actual | PointsDisplayHints.Cumulative);

			BeginNewGame();
			m_state = State.BeginRound;
		}

		/// <summary>
		/// Everyone is back in, the first hand deals the starting cards and its trump is turned
		/// up.
		/// </summary>
		void BeginNewGame()
		{
			m_gameWorld.SetAllPlayerState(PlayerState.Playing);
			m_handIdx = 0;
			m_roundWinnerPlayerIdx = -1;
		}

		/// <summary>
		/// The deal moves to the next player still in; each hand deals one card fewer to the
		/// players still in.
		/// </summary>
		void DoBeginRound()
		{
			m_state = State.SelectTrump;

			m_dealerIdx = NextPlayerIn(m_dealerIdx);
			m_turnCyclesLeft = (m_hrNumberCards == KnockoutWhistHR.ValueNumberCards.Twelve ? 12 : 7) - m_handIdx;
			m_bTrumpBroken = m_hrBreakingTrump == KnockoutWhistHR.ValueBreakingTrump.Normal;
			m_bKnockoutTwoSentInRound = false;
			m_gameWorld.SetAllPlayerPoints(PointType.Turn, 0);
			m_gameWorld.RulesEx.TrumpSuiteEx = CardSuite.Invalid;

			m_numCardsPerPlayer.Clear();
			for (int i = 0; i < m_NofPlayers; i++)
			{
				m_numCardsPerPlayer.Add(IsOut(i) ? 0 : m_turnCyclesLeft);
			}
			m_dealCards.Begin(m_dealerIdx, m_numCardsPerPlayer);
		}

		/// <summary>
		/// The first hand of a game turns its trump up from the deck; after that the winner of the
		/// last hand chooses it.
		/// </summary>
		void DoSelectTrump()
		{
			m_state = State.TrumpSelected;
			if (m_roundWinnerPlayerIdx < 0)
			{
				m_trumpSuite = OhHell.TurnUpTrump(m_gameWorld, false);
				return;
			}
			m_selectSuite.Begin(m_roundWinnerPlayerIdx, SuiteSelectReason.Trump);
		}

		/// <summary>
		/// With honours under trick based scoring, the trump honours in each hand score; the
		/// player left of the dealer leads.
		/// </summary>
		void DoTrumpSelected()
		{
			m_state = State.BeginTurnCycle;
			if (m_roundWinnerPlayerIdx >= 0)
			{
				m_trumpSuite = m_selectSuite.Result;
			}
			OhHell.SetTrump(m_gameWorld, m_trumpSuite);

			if (m_hrHonours == KnockoutWhistHR.ValueHonours.Yes && m_hrScoring == KnockoutWhistHR.ValueScoring.Trickbased)
			{
				for (int i = 0; i < m_NofPlayers; i++)
				{
					int honours = CountHonours(m_gameWorld.PlayerListEx[i].CardsInHandEx);
					m_gameWorld.PlayerListEx[i].SetPoints(PointType.Turn, honours == 4 ? POINTS_FOUR_HONOURS : honours == 3 ? POINTS_THREE_HONOURS : 0);
				}
			}
			m_activePlayerIdx = NextPlayerIn(m_dealerIdx);
		}

		void DoBeginTurnCycle()
		{
			m_state = State.EndTurnCycle;
			m_doTurnCycle.Begin(m_activePlayerIdx, OnTurnCyclePreparePlayer);
		}

		/// <summary>
		/// Players knocked out sit the tricks out; the others must follow suit, and may not lead
		/// trump before it is broken unless they hold nothing else.
		/// </summary>
		void OnTurnCyclePreparePlayer(IPileEx pile, IPlayerEx player, out bool rbSkip, out bool rbAllowPass)
		{
			rbSkip = player.StateEx == PlayerState.GameOver;
			rbAllowPass = false;
			if (rbSkip)
			{
				return;
			}
			if (pile.CardsEx.Count == 0 && !m_bTrumpBroken
				&& CardListUtil.MarkCardsAsSelectable(player.CardsInHandEx, c => c.RuleBasedSuite != m_trumpSuite) > 0)
			{
				return;
			}
			RuleHelper.MarkCardsThatFollowSuite(pile, player);
		}

		/// <summary>
		/// The trick goes to the highest trump, or the highest card of the suit led; its winner
		/// leads next. A trump in the trick breaks trump.
		/// </summary>
		void DoEndTurnCycle()
		{
			ICardListEx pile = m_gameWorld.PileEx.CardsEx;
			for (int i = 0; i < pile.Count; i++)
			{
				m_bTrumpBroken |= pile[i].RuleBasedSuite == m_trumpSuite;
			}
			IPlayerEx winner = RuleHelper.FollowSuiteLocatePlayerThatGetsTrick(m_gameWorld, m_trumpSuite);
			m_gameWorld.MoveCard(winner.TricksEx.CardsEx, pile, pile);
			m_gameWorld.NextTurnCycle();

			m_turnWinnerPlayerIdx = RuleHelper.IndexOfPlayer(m_gameWorld, winner);
			m_activePlayerIdx = m_turnWinnerPlayerIdx;
			m_state = --m_turnCyclesLeft > 0 ? State.BeginTurnCycle : State.EndRoundInit;
		}

		void DoEndRoundInit()
		{
			m_state = State.EndRound;
			m_gameWorld.Sleep(DelayTypes.EndRoundDelay);
		}

		/// <summary>
		/// Players without a trick are knocked out (High Count: those with the fewest tricks,
		/// unless all took as many), and the player with the most tricks (drawn among equals)
		/// chooses the next trump. The hand scores a point to each player still in (Normal), or a
		/// point a trick (Trickbased). A game ends with one player left; a rubber game scores the
		/// winner a point, and the rubber goes on until a player has won RUBBER_GAMES.
		/// </summary>
		void DoEndRound()
		{
			m_handIdx++;
			int fewest = int.MaxValue;
			int most = 0;
			for (int i = 0; i < m_NofPlayers; i++)
			{
				if (!IsOut(i))
				{
					fewest = System.Math.Min(fewest, m_gameWorld.PlayerListEx[i].TricksEx.Count);
					most = System.Math.Max(most, m_gameWorld.PlayerListEx[i].TricksEx.Count);
				}
			}
			int outBelow = m_hrTrickCount == KnockoutWhistHR.ValueTrickCount.HighCount && fewest < most ? fewest + 1 : 1;
			m_roundWinnerPlayerIdx = DrawPlayerWithTricks(most);
			IPlayerEx roundWinner = m_gameWorld.PlayerListEx[m_roundWinnerPlayerIdx];

			for (int i = 0; i < m_NofPlayers; i++)
			{
				IPlayerEx player = m_gameWorld.PlayerListEx[i];
				if (IsOut(i))
				{
					continue;
				}
				int tricks = player.TricksEx.Count;
				bool bOut = tricks < outBelow;
				if (m_hrScoring == KnockoutWhistHR.ValueScoring.Trickbased)
				{
					player.AddPoints(PointType.Turn, tricks);
				}
				else if (m_hrScoring == KnockoutWhistHR.ValueScoring.Normal && !bOut)
				{
					player.AddPoints(PointType.Turn, 1);
				}
				player.AddPoints(PointType.Round, player.GetPoints(PointType.Turn));

				if (bOut)
				{
					player.StateEx = PlayerState.GameOver;
					if (m_handIdx == 1)
					{
						m_gameWorld.RulesEx.SendEvent(RuleEventWhistKnockout.GOODSTART, roundWinner.Id);
					}
					if (!m_bKnockoutTwoSentInRound)
					{
						m_bKnockoutTwoSentInRound = true;
						m_gameWorld.RulesEx.SendEvent(RuleEventWhistKnockout.KNOCKOUTTWO, roundWinner.Id);
					}
				}
			}
			m_gameWorld.NextRound();

			// The last player left took the most tricks of the hand.
			m_state = State.BeginRound;
			if (CountPlayersIn() == 1)
			{
				EndOfGame(roundWinner);
			}
		}

		/// <summary>
		/// The last player left has won the game: KISHORT after a short game, LONGDRAG to all after
		/// a long one. Under Rubber scoring a new game follows until the rubber is won.
		/// </summary>
		void EndOfGame(IPlayerEx winner)
		{
			if (m_handIdx == SHORT_GAME_HANDS)
			{
				m_gameWorld.RulesEx.SendEvent(RuleEventWhistKnockout.KISHORT, winner.Id);
			}
			for (int i = 0; m_handIdx >= LONG_GAME_HANDS && i < m_NofPlayers; i++)
			{
				m_gameWorld.RulesEx.SendEvent(RuleEventWhistKnockout.LONGDRAG, m_gameWorld.PlayerListEx[i].Id);
			}

			m_state = State.EndGame;
			if (m_hrScoring == KnockoutWhistHR.ValueScoring.Rubber)
			{
				winner.AddPoints(PointType.Round, 1);
				if (winner.GetPoints(PointType.Round) < RUBBER_GAMES)
				{
					BeginNewGame();
					m_state = State.BeginRound;
				}
			}
		}

		bool IsOut(int playerIdx)
		{
			return m_gameWorld.PlayerListEx[playerIdx].StateEx == PlayerState.GameOver;
		}

		/// <returns>The index of the next player after playerIdx who is still in.</returns>
		int NextPlayerIn(int playerIdx)
		{
			int idx = (playerIdx + 1) % m_NofPlayers;
			while (IsOut(idx) && idx != playerIdx)
			{
				idx = (idx + 1) % m_NofPlayers;
			}
			return idx;
		}

		int CountPlayersIn()
		{
			int count = 0;
			for (int i = 0; i < m_NofPlayers; i++)
			{
				count += IsOut(i) ? 0 : 1;
			}
			return count;
		}

		/// <returns>The index of a player still in who took that many tricks, drawn at random
		/// among equals.</returns>
		int DrawPlayerWithTricks(int tricks)
		{
			int count = 0;
			for (int i = 0; i < m_NofPlayers; i++)
			{
				count += !IsOut(i) && m_gameWorld.PlayerListEx[i].TricksEx.Count == tricks ? 1 : 0;
			}
			int draw = m_gameWorld.Random(0, count);
			for (int i = 0; i < m_NofPlayers; i++)
			{
				if (!IsOut(i) && m_gameWorld.PlayerListEx[i].TricksEx.Count == tricks && draw-- == 0)
				{
					return i;
				}
			}
			return 0;
		}

		/// <returns>How many of the trump ace, king, queen and jack the hand holds.</returns>
		int CountHonours(ICardListEx hand)
		{
			int count = 0;
			for (int i = 0; i < hand.Count; i++)
			{
				if (hand[i].RuleBasedSuite == m_trumpSuite && (hand[i].TypeId == CardTypeId.Ace || hand[i].TypeId >= CardTypeId.Jack))
				{
					count++;
				}
			}
			return count;
		}

		/// <summary>
		/// Ending the game ends the whole match in the game world.
		/// </summary>
		void DoEndGame()
		{
			OhHell.SendEndGameEvents(m_gameWorld, false);
			m_gameWorld.EndMatch();
		}
	}
}
