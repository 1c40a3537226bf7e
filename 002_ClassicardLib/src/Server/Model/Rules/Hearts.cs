using ClassicardLib.Facade.Model;
using ClassicardLib.Facade.Model.Rules;
using ClassicardLib.Server.Model.Rules.Concepts;
using ClassicardLib.Server.Model.Rules.Util;
using ClassicardLib.Shared.Model;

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

		const int NUM_PASS_CARDS = 3;
		const int MAX_PASSING_CYCLE = 4;

		/// <summary>
		/// The pass direction that sends one card to each other player.
		/// </summary>
		const CardTarget PASS_SCATTER = CardTarget.Unknown;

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

		public Hearts(IGameWorld world)
		{
			m_game = world;
			m_bTestPureHearts = false;
			m_dealCards = new DealCards(world);
			m_passCards = new PassCards(world);
			m_doTurnCycle = new DoTurnCycle(world);
			m_passingCycle = new DynamicArray<CardTarget>(MAX_PASSING_CYCLE);
		}

		#region IRuleSet

		/// <summary>
		/// Reads every house rule into its field, then prepares the deck: lowest score is best,
		/// the ace ranks high, and the jokers the rules ask for join the 52 cards.
		/// </summary>
		public void Init(IRuleSetActiveHouseRules houseRules)
		{
			m_houseRules = houseRules;

			// Free teams (1) and partners (2) both play North/South against East/West.
			m_hrTeams = RuleGet(HeartsHR.Property.Teams) != 0;
			m_hrStartingPlayer = (HeartsHR.ValueStartingPlayer)RuleGet(HeartsHR.Property.StartingPlayer);
			m_hrFirstRound = (HeartsHR.ValueFirstRound)RuleGet(HeartsHR.Property.FirstRound);
			m_hrBreakingHearts = (HeartsHR.ValueBreakingHearts)RuleGet(HeartsHR.Property.BreakingHearts);
			m_hrPassing = (HeartsHR.ValuePassing)RuleGet(HeartsHR.Property.Passing);
			m_hrShootingTheMoon = (HeartsHR.ValueShootingTheMoon)RuleGet(HeartsHR.Property.ShootingTheMoon);
			m_hrShootingTheMoonRequirements = (HeartsHR.ValueShootingTheMoonRequirements)RuleGet(HeartsHR.Property.ShootingTheMoonRequirements);
			m_hrShootingTheSun = (HeartsHR.ValueShootingTheSun)RuleGet(HeartsHR.Property.ShootingTheSun);
			m_hrHeartCardValue = (HeartsHR.ValueHeartCardValue)RuleGet(HeartsHR.Property.HeartCardValue);
			m_hrQueenOfHeartsValue = (HeartsHR.ValueQueenOfHeartsValue)RuleGet(HeartsHR.Property.QueenOfHeartsValue);
			m_hrQueenOfHeartsValueEx = m_hrQueenOfHeartsValue == HeartsHR.ValueQueenOfHeartsValue.Points13 ? 13 : HeartPoints(CardTypeId.Queen);
			m_hrAceOfSpadesValue = m_houseRules.RuleGetAssociatedValue((int)HeartsHR.Property.AceOfSpadesValue);
			m_hrKingOfSpadesValue = m_houseRules.RuleGetAssociatedValue((int)HeartsHR.Property.KingOfSpadesValue);
			m_hrQueenOfSpadesValue = m_houseRules.RuleGetAssociatedValue((int)HeartsHR.Property.QueenOfSpadesValue);
			m_hrQueenOfDiamondsValue = m_houseRules.RuleGetAssociatedValue((int)HeartsHR.Property.QueenOfDiamondsValue);
			m_hrJackOfDiamondsValue = m_houseRules.RuleGetAssociatedValue((int)HeartsHR.Property.JackOfDiamondsValue);
			m_hrQueenOfClubsValue = m_houseRules.RuleGetAssociatedValue((int)HeartsHR.Property.QueenOfClubsValue);
			m_hrSevenOfClubsValue = m_houseRules.RuleGetAssociatedValue((int)HeartsHR.Property.SevenOfClubsValue);
			m_hrBoosterNine = (HeartsHR.ValueBoosterNine)RuleGet(HeartsHR.Property.BoosterNine);
			// The content id of a Jokers choice is its number of jokers.
			m_hrJokers = (HeartsHR.ValueJokers)RuleGet(HeartsHR.Property.Jokers);
			m_hrTargetValue = m_houseRules.RuleGetAssociatedValue((int)HeartsHR.Property.Target);

			PreparePassingCycle();

			m_game.RulesEx.PointSystemEx = PointSystem.LOWEST_IS_BEST;
			m_game.SetRuleBasedCardValues(CardValueSystem.ACE_HIGHEST);
			m_game.PopulateDeck((int)m_hrJokers);
		}

		/// <summary>
		/// A step of the match. A concept that has begun (dealing, passing, a trick) runs to its
		/// end before the state machine moves on.
		/// </summary>
		public void Update()
		{
			if (m_dealCards.IsActive)
			{
				m_dealCards.Update();
				return;
			}
			if (m_passCards.IsActive)
			{
				m_passCards.Update();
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
				case State.SelectPassCards:
					DoSelectPassCards();
					break;
				case State.SelectStartingPlayer:
					DoSelectStartingPlayer();
					break;
				case State.TurnCycle:
					DoBeginTurnCycle();
					break;
				case State.EndTurnCycle:
					DoEndTurnCycle();
					break;
				case State.EndRoundInit:
					DoEndInitRound();
					break;
				case State.EndRound:
					DoEndRound();
					break;
				case State.EndGame:
					DoEndGame();
					break;
			}
		}

		#endregion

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

		/// <summary>
		/// The deal moves one seat to the left each round, from a dealer drawn at random; hearts
		/// start broken when the house rule lets them be led at any time.
		/// </summary>
		void DoBeginRound()
		{
			m_state = State.SelectPassCards;

			int numPlayers = m_game.PlayerListEx.Count;
			m_dealerIdx = m_game.Round == 0 ? m_game.Random(0, numPlayers) : (m_dealerIdx + 1) % numPlayers;
			m_game.SetAllPlayerPoints(PointType.Turn, 0);
			m_game.SetAllPlayerState(PlayerState.Playing);
			m_bStateHeartsBroken = m_hrBreakingHearts == HeartsHR.ValueBreakingHearts.Disabled;

			PrepareCardPoints();
			m_dealCards.Begin(m_dealerIdx, m_game.DeckEx.AllCardsEx.Count / numPlayers);
		}

		/// <summary>
		/// Every player passes three cards in the round's direction; in a hold round no one
		/// passes.
		/// </summary>
		void DoSelectPassCards()
		{
			m_state = State.SelectStartingPlayer;

			m_passDirection = NextPassDirection();
			if (m_passDirection == CardTarget.None)
			{
				return;
			}

			IConstArray<IPlayerEx> players = m_game.PlayerListEx;
			if (m_targets == null || m_targets.Length != players.Count)
			{
				m_targets = new CardTarget[players.Count];
			}
			for (int i = 0; i < players.Count; i++)
			{
				m_targets[i] = m_passDirection;
				CardListUtil.MarkCardsAsSelectable(players[i].CardsInHandEx);
			}
			m_passCards.Begin(m_passDirection, NUM_PASS_CARDS, false, m_targets);
		}

		/// <summary>
		/// The holder of the two of clubs leads when the house rule says so; otherwise, or when
		/// no one holds it, the player left of the dealer.
		/// </summary>
		void DoSelectStartingPlayer()
		{
			m_state = State.TurnCycle;

			m_activePlayerIdx = (m_dealerIdx + 1) % m_game.PlayerListEx.Count;
			if (m_hrStartingPlayer == HeartsHR.ValueStartingPlayer.TwoOfClubs)
			{
				for (int i = 0; i < m_game.PlayerListEx.Count; i++)
				{
					if (CardListUtil.Find(m_game.PlayerListEx[i].CardsInHandEx, CardSuite.Clubs, CardTypeId.Two) != null)
					{
						m_activePlayerIdx = i;
					}
				}
			}
		}

		void DoBeginTurnCycle()
		{
			m_state = State.EndTurnCycle;
			m_doTurnCycle.Begin(m_activePlayerIdx, OnTurnCyclePreparePlayer);
		}

		/// <summary>
		/// The trick goes to the highest card of the suit led, whose player leads next; the round
		/// ends with the last card.
		/// </summary>
		void DoEndTurnCycle()
		{
			IPlayerEx winner = RuleHelper.FollowSuiteLocatePlayerThatGetsTrick(m_game);
			if (m_hrBoosterNine == HeartsHR.ValueBoosterNine.Enabled)
			{
				// The booster doubles the trick: its points count once more for the winner.
				ICardListEx pile = m_game.PileEx.CardsEx;
				if (CardListUtil.Find(pile, RuleHelper.LeadingSuite(m_game.PileEx), CardTypeId.Nine) != null)
				{
					winner.AddPoints(PointType.Turn, CardListUtil.SumPoints(pile));
				}
			}
			if (!m_bStateHeartsBroken)
			{
				m_bStateHeartsBroken = TrickBreaksHearts();
			}

			m_game.MoveCard(winner.TricksEx.CardsEx, m_game.PileEx.CardsEx, m_game.PileEx.CardsEx);
			m_game.NextTurnCycle();

			m_activePlayerIdx = RuleHelper.IndexOfPlayer(m_game, winner);
			m_state = winner.CardsInHandEx.Count > 0 ? State.TurnCycle : State.EndRoundInit;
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

		#region Rules

		int RuleGet(HeartsHR.Property property)
		{
			return m_houseRules.RuleGet((int)property);
		}

		/// <summary>
		/// The directions the rounds pass in, in turn: Normal passes left, right, across and then
		/// holds; Always never holds; Combined adds a scatter round; Mix draws one of those at
		/// random each round; Left, Right, Across and Scatter always pass that way.
		/// </summary>
		void PreparePassingCycle()
		{
			m_passingCycle.Clear();
			switch (m_hrPassing)
			{
				case HeartsHR.ValuePassing.Normal:
					m_passingCycle.Add(CardTarget.PassLeft);
					m_passingCycle.Add(CardTarget.PassRight);
					m_passingCycle.Add(CardTarget.PassAcross);
					m_passingCycle.Add(CardTarget.None);
					break;
				case HeartsHR.ValuePassing.Always:
					m_passingCycle.Add(CardTarget.PassLeft);
					m_passingCycle.Add(CardTarget.PassRight);
					m_passingCycle.Add(CardTarget.PassAcross);
					break;
				case HeartsHR.ValuePassing.Scatter:
					m_passingCycle.Add(PASS_SCATTER);
					break;
				case HeartsHR.ValuePassing.Combined:
				case HeartsHR.ValuePassing.Mix:
					m_passingCycle.Add(CardTarget.PassLeft);
					m_passingCycle.Add(CardTarget.PassRight);
					m_passingCycle.Add(CardTarget.PassAcross);
					m_passingCycle.Add(PASS_SCATTER);
					break;
				case HeartsHR.ValuePassing.Left:
					m_passingCycle.Add(CardTarget.PassLeft);
					break;
				case HeartsHR.ValuePassing.Right:
					m_passingCycle.Add(CardTarget.PassRight);
					break;
				case HeartsHR.ValuePassing.Across:
					m_passingCycle.Add(CardTarget.PassAcross);
					break;
			}
		}

		/// <returns>The direction of this round's pass; None when no one passes.</returns>
		CardTarget NextPassDirection()
		{
			if (m_passingCycle.Count == 0)
			{
				return CardTarget.None;
			}
			if (m_hrPassing == HeartsHR.ValuePassing.Mix)
			{
				return m_passingCycle[m_game.Random(0, m_passingCycle.Count)];
			}
			return m_passingCycle[m_passingIdx++ % m_passingCycle.Count];
		}

		/// <summary>
		/// Gives every card the points it counts in a trick, as the house rules set them.
		/// </summary>
		void PrepareCardPoints()
		{
			IConstArray<ICardEx> cards = m_game.DeckEx.AllCardsEx;
			for (int i = 0; i < cards.Count; i++)
			{
				cards[i].RuleBasedPointsEx = CardPoints(cards[i]);
			}
		}

		int CardPoints(ICardEx card)
		{
			switch (card.Suite)
			{
				case CardSuite.Hearts:
					return card.TypeId == CardTypeId.Queen ? m_hrQueenOfHeartsValueEx : HeartPoints(card.TypeId);
				case CardSuite.Spades:
					switch (card.TypeId)
					{
						case CardTypeId.Ace: return m_hrAceOfSpadesValue;
						case CardTypeId.King: return m_hrKingOfSpadesValue;
						case CardTypeId.Queen: return m_hrQueenOfSpadesValue;
					}
					break;
				case CardSuite.Diamonds:
					switch (card.TypeId)
					{
						case CardTypeId.Queen: return m_hrQueenOfDiamondsValue;
						case CardTypeId.Jack: return m_hrJackOfDiamondsValue;
					}
					break;
				case CardSuite.Clubs:
					switch (card.TypeId)
					{
						case CardTypeId.Queen: return m_hrQueenOfClubsValue;
						case CardTypeId.Seven: return m_hrSevenOfClubsValue;
					}
					break;
			}
			return 0;
		}

		/// <summary>
		/// Normal: each heart 1. FaceValue: its rank, the ace 14. Grouped: two to five 1, six to
		/// ten 2, the court cards and the ace 3. High: 1, but the jack 2, queen 3, king 4 and ace 5.
		/// </summary>
		int HeartPoints(CardTypeId typeId)
		{
			bool bCourtOrAce = typeId == CardTypeId.Ace || typeId >= CardTypeId.Jack;
			switch (m_hrHeartCardValue)
			{
				case HeartsHR.ValueHeartCardValue.FaceValue:
					return typeId == CardTypeId.Ace ? 14 : (int)typeId;
				case HeartsHR.ValueHeartCardValue.Grouped:
					return bCourtOrAce ? 3 : typeId >= CardTypeId.Six ? 2 : 1;
				case HeartsHR.ValueHeartCardValue.High:
					return typeId == CardTypeId.Ace ? 5 : bCourtOrAce ? (int)typeId - 9 : 1;
			}
			return 1;
		}

		void OnTurnCyclePreparePlayer(IPileEx pile, IPlayerEx player, out bool rbSkip, out bool rbAllowPass)
		{
			MarkSelectableCards(pile, player);

			// Every player plays a card to every trick.
			rbSkip = false;
			rbAllowPass = false;
		}

		/// <summary>
		/// A lead: the two of clubs first when its holder leads the round, no points on a safe
		/// first trick, no hearts before they are broken, each unless the hand holds nothing else.
		/// A follow: the suit led when the player holds it; otherwise any card, but no points on
		/// a safe first trick unless the hand holds nothing else.
		/// </summary>
		void MarkSelectableCards(IPileEx pile, IPlayerEx player)
		{
			ICardListEx hand = player.CardsInHandEx;
			if (pile.CardsEx.Count == 0)
			{
				if (m_game.TurnCycle == 0 && m_hrStartingPlayer == HeartsHR.ValueStartingPlayer.TwoOfClubs
					&& CardListUtil.MarkCardsAsSelectable(hand, c => c.Suite == CardSuite.Clubs && c.TypeId == CardTypeId.Two) > 0)
				{
					return;
				}
				if (IsSafeTurn && CardListUtil.MarkCardsAsSelectable(hand, c => c.RuleBasedPoints <= 0) > 0)
				{
					return;
				}
				if (!m_bStateHeartsBroken && CardListUtil.MarkCardsAsSelectable(hand, c => c.Suite != CardSuite.Hearts) > 0)
				{
					return;
				}
				CardListUtil.MarkCardsAsSelectable(hand, true);
				return;
			}

			CardSuite leadingSuite = RuleHelper.LeadingSuite(pile);
			if (CardListUtil.MarkCardsAsSelectable(hand, c => c.RuleBasedSuite == leadingSuite) > 0)
			{
				return;
			}
			if (IsSafeTurn && CardListUtil.MarkCardsAsSelectable(hand, c => c.RuleBasedPoints <= 0) > 0)
			{
				return;
			}
			CardListUtil.MarkCardsAsSelectable(hand, true);
		}

		/// <summary>
		/// A heart on the pile breaks hearts; with the Penalty rule the queen of spades does too.
		/// </summary>
		bool TrickBreaksHearts()
		{
			ICardListEx pile = m_game.PileEx.CardsEx;
			for (int i = 0; i < pile.Count; i++)
			{
				if (pile[i].Suite == CardSuite.Hearts
					|| (m_hrBreakingHearts == HeartsHR.ValueBreakingHearts.Penalty && pile[i].Suite == CardSuite.Spades && pile[i].TypeId == CardTypeId.Queen))
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Each player's round points (PointType.Turn: the booster bonus so far) gain the points
		/// of the cards in the tricks taken, are changed by shooting the moon or the sun and are at
		/// most MAX_SCORE_PER_ROUND; then each player holds its side's sum (with teams, as in every
		/// team game, each member holds the team's) and adds it to the match total (PointType.Round).
		/// </summary>
		void CalcPlayerRoundPoints()
		{
			IConstArray<IPlayerEx> players = m_game.PlayerListEx;
			for (int i = 0; i < players.Count; i++)
			{
				players[i].AddPoints(PointType.Turn, CardListUtil.SumPoints(players[i].TricksEx.CardsEx));
			}

			if (m_hrShootingTheMoon != HeartsHR.ValueShootingTheMoon.Disabled)
			{
				CheckForShootingTheMoon();
			}

			int[] turns = new int[players.Count];
			for (int i = 0; i < players.Count; i++)
			{
				turns[i] = System.Math.Min(players[i].GetPoints(PointType.Turn), MAX_SCORE_PER_ROUND);
			}
			for (int i = 0; i < players.Count; i++)
			{
				int points = SideTotal(i, turns);
				players[i].SetPoints(PointType.Turn, points);
				players[i].AddPoints(PointType.Round, points);
			}
		}

		/// <summary>
		/// The sun is shot by taking every trick; the moon by taking all hearts and the queen of
		/// spades (Normal), every card that counts penalty points (Penalty), or cards worth the
		/// moon's 26 points, whichever they are (Score).
		/// </summary>
		void CheckForShootingTheMoon()
		{
			IConstArray<IPlayerEx> players = m_game.PlayerListEx;
			for (int i = 0; i < players.Count; i++)
			{
				IPlayerEx shooter = players[i];
				if (m_hrShootingTheSun == HeartsHR.ValueShootingTheSun.Enabled && TookAll(shooter, c => true))
				{
					ShootTheMoon(shooter, POINTS_SHOOTING_THE_SUN);
					m_game.RulesEx.SendEvent(RuleEventHearts.SHOOT_THE_SUN, shooter.Id);
					return;
				}
				bool bMoon = m_hrShootingTheMoonRequirements == HeartsHR.ValueShootingTheMoonRequirements.Score
					? CardListUtil.SumPoints(shooter.TricksEx.CardsEx) >= POINTS_SHOOTING_THE_MOON
					: TookAll(shooter, IsMoonCard);
				if (bMoon)
				{
					ShootTheMoon(shooter, POINTS_SHOOTING_THE_MOON);
					m_game.RulesEx.SendEvent(RuleEventHearts.SHOOT_THE_MOON, shooter.Id);
					return;
				}
			}
		}

		bool IsMoonCard(ICardEx card)
		{
			if (m_hrShootingTheMoonRequirements == HeartsHR.ValueShootingTheMoonRequirements.Penalty)
			{
				return card.RuleBasedPoints > 0;
			}
			return card.Suite == CardSuite.Hearts || (card.Suite == CardSuite.Spades && card.TypeId == CardTypeId.Queen);
		}

		/// <returns>True when the shooter took every card of the round that matches, and there is
		/// one.</returns>
		bool TookAll(IPlayerEx shooter, System.Predicate<ICardEx> match)
		{
			IConstArray<IPlayerEx> players = m_game.PlayerListEx;
			int count = 0;
			for (int i = 0; i < players.Count; i++)
			{
				bool bShooter = players[i] == shooter;
				ICardListEx tricks = players[i].TricksEx.CardsEx;
				for (int j = 0; j < tricks.Count; j++)
				{
					if (match(tricks[j]))
					{
						if (!bShooter)
						{
							return false;
						}
						count++;
					}
				}
			}
			return count > 0;
		}

		/// <summary>
		/// Add: the shooter's side scores nothing and every opponent the moon's points. Deduct:
		/// the shooter's round scores minus the moon's points and everyone else keeps theirs. Secure: Add, unless that
		/// ends the match with the shooter's side not lowest, then Deduct.
		/// </summary>
		void ShootTheMoon(IPlayerEx shooter, int value)
		{
			bool bDeduct = m_hrShootingTheMoon == HeartsHR.ValueShootingTheMoon.Deduct
				|| (m_hrShootingTheMoon == HeartsHR.ValueShootingTheMoon.Secure && AddingLosesTheMatch(shooter, value));

			IConstArray<IPlayerEx> players = m_game.PlayerListEx;
			for (int i = 0; i < players.Count; i++)
			{
				IPlayerEx player = players[i];
				if (player == shooter)
				{
					player.SetPoints(PointType.Turn, bDeduct ? -value : 0);
				}
				else if (!bDeduct)
				{
					player.SetPoints(PointType.Turn, OnSameTeam(shooter, player) ? 0 : value);
				}
			}
		}

		bool AddingLosesTheMatch(IPlayerEx shooter, int value)
		{
			IConstArray<IPlayerEx> players = m_game.PlayerListEx;
			int[] totals = MatchTotals();
			int[] gains = new int[players.Count];
			for (int i = 0; i < players.Count; i++)
			{
				if (!OnSameTeam(shooter, players[i]))
				{
					gains[i] = value;
				}
			}

			int shooterSide = totals[RuleHelper.IndexOfPlayer(m_game, shooter)];
			bool bEnds = false;
			bool bLowest = true;
			for (int i = 0; i < players.Count; i++)
			{
				int side = totals[i] + SideTotal(i, gains);
				bEnds |= side >= m_hrTargetValue;
				if (!OnSameTeam(shooter, players[i]) && side <= shooterSide)
				{
					bLowest = false;
				}
			}
			return bEnds && !bLowest;
		}

		bool OnSameTeam(IPlayerEx a, IPlayerEx b)
		{
			return a == b || (m_hrTeams && a.Team == b.Team);
		}

		/// <returns>Each player's match total (its side's), by player index.</returns>
		int[] MatchTotals()
		{
			IConstArray<IPlayerEx> players = m_game.PlayerListEx;
			int[] totals = new int[players.Count];
			for (int i = 0; i < players.Count; i++)
			{
				totals[i] = players[i].GetPoints(PointType.Round);
			}
			return totals;
		}

		/// <returns>The total of the player's side: the team's with teams, else the player's.</returns>
		int SideTotal(int playerIdx, int[] totals)
		{
			IConstArray<IPlayerEx> players = m_game.PlayerListEx;
			int total = 0;
			for (int i = 0; i < players.Count; i++)
			{
				if (OnSameTeam(players[playerIdx], players[i]))
				{
					total += totals[i];
				}
			}
			return total;
		}

		/// <summary>
		/// The match ends once a side's total reaches the target.
		/// </summary>
		bool EndConditionMet()
		{
			int[] totals = MatchTotals();
			for (int i = 0; i < totals.Length; i++)
			{
				if (totals[i] >= m_hrTargetValue)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// The lowest side wins (a match point and WIN; FLAWLESS_VICTORY without a point,
		/// STEAMROLLED when every other side reached the target), the highest loses (LOSS), the
		/// others survive (SURVIVE).
		/// </summary>
		void CheckForEndGameScoreAwards()
		{
			IConstArray<IPlayerEx> players = m_game.PlayerListEx;
			int[] totals = MatchTotals();
			int best = int.MaxValue;
			int worst = int.MinValue;
			for (int i = 0; i < players.Count; i++)
			{
				best = System.Math.Min(best, totals[i]);
				worst = System.Math.Max(worst, totals[i]);
			}

			for (int i = 0; i < players.Count; i++)
			{
				IPlayerEx player = players[i];
				int side = totals[i];
				if (side != best)
				{
					m_game.RulesEx.SendEvent(side == worst ? RuleEvent.LOSS : RuleEvent.SURVIVE, player.Id);
					continue;
				}

				player.AddPoints(PointType.Match, 1);
				m_game.RulesEx.SendEvent(RuleEvent.WIN, player.Id);
				if (totals[i] <= 0)
				{
					m_game.RulesEx.SendEvent(RuleEventHearts.FLAWLESS_VICTORY, player.Id);
				}
				bool bSteamrolled = true;
				for (int j = 0; j < players.Count; j++)
				{
					if (!OnSameTeam(player, players[j]) && totals[j] < m_hrTargetValue)
					{
						bSteamrolled = false;
					}
				}
				if (bSteamrolled)
				{
					m_game.RulesEx.SendEvent(RuleEventHearts.STEAMROLLED, player.Id);
				}
			}
		}

		#endregion

		/// <summary>
		/// Only the first turn cycle is safe, and only under the Safe first-round house rule.
		/// </summary>
		bool IsSafeTurn { get { return m_game.TurnCycle == 0 && m_hrFirstRound == HeartsHR.ValueFirstRound.Safe; } }
	}
}
