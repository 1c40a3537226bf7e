namespace ClassicardLib.Server.Model.Rules
{
    using ev = ClassicardLib.Facade.Model;
    using Facade.Model;
    using Libs.Net.Concepts.Facade;
    using Libs.Net.Concepts.Shared;
    using Util;
    using Concepts;
    using ClassicardLib.Shared.Model;

    public partial class Spades : IRuleSet
    {
        #region FSM

        /// <summary>
        /// Stages of a Spades game, one at a time.
        /// </summary>
        enum State
        {
            GameBegin,
            RoundBegin,
            RoundDealCards,
            Bidding,
            TurnCycle,
            TurnCycleEnd,
            RoundEndInit,
            RoundEnd,
            GameEnd,
        }
        #endregion

        #region Private Methods

        /// <summary>
        /// The state moves first so the next call starts a round, whatever comes after here.
        /// </summary>
        void DoBeginGame()
        {
            m_state = State.RoundBegin;

            // Transtion only occurs if game is at end and 'OnNewGame' is called
            // otherwise, we are looping thru Rounds 
            m_game.SetToFirstRound();

            // Clears round points and sandbags for a new game.
            m_game.SetAllPlayerPoints(PointType.Round, 0);
            m_game.SetAllPlayerPoints(PointType.Sandbags, 0);
            m_game.SetAllPlayerState(0);

            // The first dealer of a new game is picked at random.
            m_bRandomFirstDealer = true;

            // Clears the display hints before the primary, secondary and score sets are laid out
            // again.
            m_game.RulesEx.SetPointsDisplayHints(0);
            m_game.RulesEx.SetPointsDisplayHints(ev.DisplayPointsType.Primary, DisplayPointsType.Round, DisplayPointsType.Match);
            m_game.RulesEx.SetPointsDisplayHints(ev.DisplayPointsType.Secondary, DisplayPointsType.Sandbags);
            m_game.RulesEx.SetPointsDisplayHints(ev.DisplayPointsType.Score, DisplayPointsType.Round, DisplayPointsType.Match, DisplayPointsType.Sandbags);

            // Teams mode puts north-south against east-west; otherwise everyone plays alone.
            if (m_hrTeams == true)
                m_game.TeamMgrEx.SetTeamTemplate(TeamTemplate.NorthSouth_Vs_EastWest);
            else
                m_game.TeamMgrEx.SetTeamTemplate(TeamTemplate.Individuals);
        }

        void DoRoundBegin()
        {
            // All team bids go back to 0 before cards are dealt.
            TeamUtil.SetBid(m_game.TeamMgrEx.TeamsEx, 0);

            m_game.TeamMgrEx.SetBidSharing(BidSharing.Individual);
            m_game.SetAllPlayerCardsInHandShowPolicy(CardShowPolicy.Hide, true);
            m_game.SetAllPlayerPoints(PointType.Turn, 0);

            m_state = State.RoundDealCards;
            // When the breaking-spades rule is disabled, spades count as broken from the start, so
            // they can be led at once.
            m_bStateSpadesBroken = (SpadesHR.ValueBreakingSpades.Disabled == m_hrBreakingSpades);
        }

        void DoRoundEndInit()
        {
            // Moved before the sleep, so calling this again does not run the delay twice.
            m_state = State.RoundEnd; // So that we don't animate the End Round twice

            m_game.Sleep(DelayTypes.EndRoundDelay);
        }

        void DoRoundEnd()
        {
            // Update stats
            m_game.NextRound();

            // The round counter moves on before this round's points are worked out.
            CalcRoundPoints();

            // Once the end condition is met the game ends; otherwise another round begins.
            if (EndConditionMet() == true)
            {
                m_state = State.GameEnd;
                return;
            }

            m_state = State.RoundBegin;
        }

        void DoEndGame()
        {
            m_game.EndMatch();
        }


        bool AllowBlindBidding
        {
            // Blind bids are allowed only when the house rule is on and the bidding style is
            // Normal, Jailhouse, OneNil or Suicide.
            get { return m_hrBlindBidding && (SpadesHR.ValueBidding.Normal == m_hrBidding || SpadesHR.ValueBidding.Jailhouse == m_hrBidding || SpadesHR.ValueBidding.OneNil == m_hrBidding || SpadesHR.ValueBidding.Suicide == m_hrBidding); }
        }

        bool AllowBlindNIL
        {
            // Blind nil needs both its own rule and blind bidding to be allowed.
            get { return m_hrBlindNIL && AllowBlindBidding; }
        }
        #endregion

        /// <summary>
        /// A deal gives out 13 cards, so there are 13 tricks, and taking all 13 shoots the moon.
        /// </summary>
        private const int MAX_TRICKS = 13;
        private const int CARDS_TO_DEAL = 13;
        private const int MOON_TRICK_COUNT = 13;
        private const int POINTS_SHOOT_THE_MOON = 200;
        /// <summary>
        /// A blind moon scores twice a normal one, 400 against 200.
        /// </summary>
        private const int POINTS_SHOOT_THE_MOON_BLIND = 400;

        IRuleSetActiveHouseRules m_houseRules;
        DealCards m_dealCards;
        Concepts.Bidding m_bidding;
        DoTurnCycle m_doTurnCycle;

        IGameWorld m_game;
        State m_state;

        int m_activePlayerIdx;

        bool m_bTestPureSpades;

        bool m_bStateSpadesBroken;

        bool m_bRandomFirstDealer;
        int m_dealerIdx;

        bool m_hrTeams;
        SpadesHR.ValueBreakingSpades m_hrBreakingSpades;
        SpadesHR.ValueStartingPlayer m_hrStartingPlayer;
        SpadesHR.ValueFirstHand m_hrFirstHand;
        SpadesHR.ValueBidding m_hrBidding;
        bool m_hrMoon;
        bool m_hrBlindBidding;
        bool m_hrBlindNIL;
        bool m_hrBlindMoon;
        int m_hrJackOfDiamonds;
        int m_hrJackOfSpades;
        SpadesHR.ValueSandbagging m_hrScoringSandbagging;
        int m_hrScoringSandbaggingCount;
        int m_hrScoringBagsValue;
        int m_hrTargetValue;
        int m_hrNegLimitValue;
        int m_hrValueContractedTricks;
        int m_hrValueBlindContractedTricks;
        int m_hrValueNIL;
        int m_hrValueBlindNIL;
        int m_hrValueDoubleNIL;
        int m_hrValueDoubleBlindNIL;
        int m_hrValueFailedDoubleNIL;
        int m_hrValueFailedDoubleBlindNIL;
        int m_hrValueSandbagging;

        public Spades(IGameWorld world)
        {
            m_game = world;
            m_bTestPureSpades = false;
            m_dealCards = new DealCards(world);
            m_bidding = new Concepts.Bidding(world);
            m_doTurnCycle = new DoTurnCycle(world);
        }

        /// <summary>
        /// Only sets the state; the work of starting the game happens when the state machine runs.
        /// </summary>
        public void BeginMatch()
        {
            m_state = State.GameBegin;
        }

        /// <summary>
        /// Highest score is best and the ace ranks high; the house rules are read by the later
        /// Spades issue, which adds SpadesHR's rule ids.
        /// </summary>
        public void Init(IRuleSetActiveHouseRules houseRules)
        {
            m_houseRules = houseRules;

            m_game.RulesEx.PointSystemEx = PointSystem.HIGHEST_IS_BEST;
            m_game.SetRuleBasedCardValues(CardValueSystem.ACE_HIGHEST);
            m_game.PopulateDeck(0);
        }

        /// <summary>
        /// One step of the match; the states without a handler yet wait (later issue).
        /// </summary>
        public void Update()
        {
            switch (m_state)
            {
                case State.GameBegin:
                    DoBeginGame();
                    break;
                case State.RoundBegin:
                    DoRoundBegin();
                    break;
                case State.RoundEndInit:
                    DoRoundEndInit();
                    break;
                case State.RoundEnd:
                    DoRoundEnd();
                    break;
                case State.GameEnd:
                    DoEndGame();
                    break;
            }
        }

        /// <summary>
        /// Contract, bag and nil scoring come with the later Spades issue.
        /// </summary>
        void CalcRoundPoints()
        {
        }

        bool EndConditionMet()
        {
            return RuleHelper.CheckForScore(m_game, PointType.Round, m_hrTargetValue);
        }
    }
}
