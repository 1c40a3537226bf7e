namespace ClassicardLib.Server.Model.Rules
{
    using ev = ClassicardLib.Facade.Model;
    using Facade.Model;
    using Libs.Net.Concepts.Facade;
    using Libs.Net.Concepts.Shared;
    using Util;
    using Concepts;
    using ClassicardLib.Shared.Model;
    using ClassicardLib.Facade.Model.Rules;
    using Libs.Util.Container;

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
            m_game.SetAllPlayerState(PlayerState.WaitingForDeal);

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
            // Own bids go back to none first, so the team bids' change below reads as no bid made.
            for (int i = 0; i < m_game.PlayerListEx.Count; i++)
            {
                m_game.PlayerListEx[i].BidEx = BidType.None;
                m_game.PlayerListEx[i].IsBlindBidEx = false;
            }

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
            CheckForEndGameScoreAwards();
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
        /// <summary>
        /// The points of a jack under the jack house rules: choice 1 gains them, choice 2 loses them.
        /// </summary>
        private const int POINTS_JACK = 10;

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
        /// Reads every house rule into its field, then prepares the deck: highest score is best,
        /// the ace ranks high, 52 cards, and the jacks worth what their house rules say.
        /// </summary>
        public void Init(IRuleSetActiveHouseRules houseRules)
        {
            m_houseRules = houseRules;

            // Free teams (1) and partners (2) both play North/South against East/West.
            m_hrTeams = RuleGet(SpadesHR.Property.Teams) != 0;
            m_hrBreakingSpades = (SpadesHR.ValueBreakingSpades)RuleGet(SpadesHR.Property.BreakingSpades);
            m_hrStartingPlayer = (SpadesHR.ValueStartingPlayer)RuleGet(SpadesHR.Property.StartingPlayer);
            m_hrFirstHand = (SpadesHR.ValueFirstHand)RuleGet(SpadesHR.Property.FirstHand);
            m_hrBidding = (SpadesHR.ValueBidding)RuleGet(SpadesHR.Property.Bidding);
            m_hrMoon = RuleGet(SpadesHR.Property.Moon) != 0;
            m_hrBlindBidding = RuleGet(SpadesHR.Property.BlindBidding) != 0;
            m_hrBlindNIL = RuleGet(SpadesHR.Property.BlindNIL) != 0;
            m_hrBlindMoon = RuleGet(SpadesHR.Property.BlindMoon) != 0;
            m_hrJackOfDiamonds = JackPoints(RuleGet(SpadesHR.Property.JackOfDiamonds));
            m_hrJackOfSpades = JackPoints(RuleGet(SpadesHR.Property.JackOfSpades));
            m_hrScoringSandbagging = (SpadesHR.ValueSandbagging)RuleGet(SpadesHR.Property.Sandbagging);
            m_hrScoringSandbaggingCount = RuleValue(SpadesHR.Property.Sandbagging);
            m_hrScoringBagsValue = RuleValue(SpadesHR.Property.ValueBags);
            m_hrTargetValue = RuleValue(SpadesHR.Property.Target);
            m_hrNegLimitValue = RuleValue(SpadesHR.Property.NegLimit);
            m_hrValueContractedTricks = RuleValue(SpadesHR.Property.ValueContractedTricks);
            m_hrValueBlindContractedTricks = RuleValue(SpadesHR.Property.ValueBlindContractedTricks);
            m_hrValueNIL = RuleValue(SpadesHR.Property.ValueNIL);
            m_hrValueBlindNIL = RuleValue(SpadesHR.Property.ValueBlindNIL);
            m_hrValueDoubleNIL = RuleValue(SpadesHR.Property.ValueDoubleNIL);
            m_hrValueDoubleBlindNIL = RuleValue(SpadesHR.Property.ValueDoubleBlindNIL);
            m_hrValueFailedDoubleNIL = RuleValue(SpadesHR.Property.ValueFailedDoubleNIL);
            m_hrValueFailedDoubleBlindNIL = RuleValue(SpadesHR.Property.ValueFailedDoubleBlindNIL);
            m_hrValueSandbagging = RuleValue(SpadesHR.Property.ValueSandbagging);

            m_game.RulesEx.PointSystemEx = PointSystem.HIGHEST_IS_BEST;
            m_game.SetRuleBasedCardValues(CardValueSystem.ACE_HIGHEST);
            m_game.PopulateDeck(0);

            IConstArray<ICardEx> cards = m_game.DeckEx.AllCardsEx;
            for (int i = 0; i < cards.Count; i++)
            {
                ICardEx card = cards[i];
                bool bJack = card.TypeId == CardTypeId.Jack;
                card.RuleBasedPointsEx = bJack && card.Suite == CardSuite.Diamonds ? m_hrJackOfDiamonds
                    : bJack && card.Suite == CardSuite.Spades ? m_hrJackOfSpades : 0;
            }
        }

        /// <summary>
        /// A step of the match. A concept that has begun (dealing, bidding, a trick) runs to its
        /// end before the state machine moves on.
        /// </summary>
        public void Update()
        {
            if (m_dealCards.IsActive)
            {
                m_dealCards.Update();
                return;
            }
            if (m_bidding.IsActive)
            {
                m_bidding.Update();
                return;
            }
            if (m_doTurnCycle.IsActive)
            {
                m_doTurnCycle.Update();
                return;
            }

            switch (m_state)
            {
                case State.GameBegin:
                    DoBeginGame();
                    break;
                case State.RoundBegin:
                    DoRoundBegin();
                    break;
                case State.RoundDealCards:
                    DoRoundDealCards();
                    break;
                case State.Bidding:
                    DoBidding();
                    break;
                case State.TurnCycle:
                    DoTurnCycle();
                    break;
                case State.TurnCycleEnd:
                    DoTurnCycleEnd();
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

        #region Rounds

        /// <summary>
        /// The first dealer is drawn at random, then the deal moves one seat to the left; every
        /// player takes part, with no bid yet, and spades are trump.
        /// </summary>
        void DoRoundDealCards()
        {
            m_state = State.Bidding;

            int numPlayers = m_game.PlayerListEx.Count;
            m_dealerIdx = m_bRandomFirstDealer ? m_game.Random(0, numPlayers) : (m_dealerIdx + 1) % numPlayers;
            m_bRandomFirstDealer = false;
            m_game.SetAllPlayerState(PlayerState.Playing);
            m_game.RulesEx.TrumpSuiteEx = CardSuite.Spades;
            m_dealCards.Begin(m_dealerIdx, CARDS_TO_DEAL);
        }

        /// <summary>
        /// Each player bids once, from the left of the dealer. Without blind bids everyone sees
        /// the cards at once; with them, a player sees them on asking (ShowCards).
        /// </summary>
        void DoBidding()
        {
            m_state = State.TurnCycle;

            if (!AllowBlindBidding)
            {
                m_game.SetAllPlayerCardsInHandShowPolicy(CardShowPolicy.Show, true);
            }
            m_bidding.Begin((m_dealerIdx + 1) % m_game.PlayerListEx.Count, AllowBlindBidding, OnBiddingPreparePlayer);
        }

        /// <summary>
        /// Before the first trick the bids are in: the hands are shown, each team's bid is the sum
        /// of its members' bids, and the starting player leads.
        /// </summary>
        void DoTurnCycle()
        {
            m_state = State.TurnCycleEnd;

            if (m_game.TurnCycle == 0)
            {
                m_game.SetAllPlayerCardsInHandShowPolicy(CardShowPolicy.Show, true);
                IConstArray<ITeamEx> teams = m_game.TeamMgrEx.TeamsEx;
                for (int i = 0; i < teams.Count; i++)
                {
                    IConstArray<IPlayerEx> members = teams[i].MembersEx;
                    int bid = 0;
                    for (int j = 0; j < members.Count; j++)
                    {
                        bid += Tricks(members[j].BidEx);
                    }
                    for (int j = 0; j < members.Count; j++)
                    {
                        members[j].TeamBidEx = (BidType)System.Math.Min(bid, MAX_TRICKS);
                    }
                }
                m_activePlayerIdx = StartingPlayer();
            }
            m_doTurnCycle.Begin(m_activePlayerIdx, OnTurnCyclePreparePlayer);
        }

        /// <summary>
        /// The trick goes to the highest spade, or the highest card of the suit led; a spade in it
        /// breaks spades. Its winner leads next; the round ends with the last card.
        /// </summary>
        void DoTurnCycleEnd()
        {
            IPlayerEx winner = RuleHelper.FollowSuiteLocatePlayerThatGetsTrick(m_game, CardSuite.Spades);
            ICardListEx pile = m_game.PileEx.CardsEx;
            for (int i = 0; i < pile.Count; i++)
            {
                m_bStateSpadesBroken |= pile[i].RuleBasedSuite == CardSuite.Spades;
            }

            m_game.MoveCard(winner.TricksEx.CardsEx, pile, pile);
            m_game.NextTurnCycle();

            m_activePlayerIdx = RuleHelper.IndexOfPlayer(m_game, winner);
            m_state = winner.CardsInHandEx.Count > 0 ? State.TurnCycle : State.RoundEndInit;
        }

        /// <summary>
        /// Normal: the player left of the dealer leads; Dealer: the dealer; Clubs: the holder of
        /// the two of clubs.
        /// </summary>
        int StartingPlayer()
        {
            IConstArray<IPlayerEx> players = m_game.PlayerListEx;
            if (m_hrStartingPlayer == SpadesHR.ValueStartingPlayer.Dealer)
            {
                return m_dealerIdx;
            }
            for (int i = 0; m_hrStartingPlayer == SpadesHR.ValueStartingPlayer.Clubs && i < players.Count; i++)
            {
                if (CardListUtil.Find(players[i].CardsInHandEx, CardSuite.Clubs, CardTypeId.Two) != null)
                {
                    return i;
                }
            }
            return (m_dealerIdx + 1) % players.Count;
        }

        void OnTurnCyclePreparePlayer(IPileEx pile, IPlayerEx player, out bool rbSkip, out bool rbAllowPass)
        {
            MarkSelectableCards(pile, player);

            // Every player plays a card to every trick.
            rbSkip = false;
            rbAllowPass = false;
        }

        /// <summary>
        /// A lead: the lowest club on the first trick under the LowestClubs rule, no spade before
        /// spades are broken, each unless the hand holds nothing else. A follow: the suit led when
        /// the player holds it, otherwise any card.
        /// </summary>
        void MarkSelectableCards(IPileEx pile, IPlayerEx player)
        {
            ICardListEx hand = player.CardsInHandEx;
            if (pile.CardsEx.Count > 0)
            {
                RuleHelper.MarkCardsThatFollowSuite(pile, player);
                return;
            }
            if (m_game.TurnCycle == 0 && m_hrFirstHand == SpadesHR.ValueFirstHand.LowestClubs)
            {
                int lowest = int.MaxValue;
                for (int i = 0; i < hand.Count; i++)
                {
                    if (hand[i].Suite == CardSuite.Clubs)
                    {
                        lowest = System.Math.Min(lowest, hand[i].RuleBasedValue);
                    }
                }
                if (CardListUtil.MarkCardsAsSelectable(hand, c => c.Suite == CardSuite.Clubs && c.RuleBasedValue == lowest) > 0)
                {
                    return;
                }
            }
            if (!m_bStateSpadesBroken && CardListUtil.MarkCardsAsSelectable(hand, c => c.RuleBasedSuite != CardSuite.Spades) > 0)
            {
                return;
            }
            CardListUtil.MarkCardsAsSelectable(hand, true);
        }

        #endregion

        #region Bidding

        /// <summary>
        /// A blind bidder may turn up the cards (ShowCards) or, when the side is behind enough,
        /// bid blind: no moon without BlindMoon, no nil without BlindNIL. A normal bid is nil or
        /// one to thirteen tricks, as the bidding style allows.
        /// </summary>
        void OnBiddingPreparePlayer(BidReason reason, IPlayerEx player, out bool rbSkip, DynamicBidArray allowedBids)
        {
            rbSkip = false;
            bool bBlind = reason == BidReason.Blind;
            if (bBlind)
            {
                allowedBids.Add(BidType.ShowCards);
                if (!IsBehind(player, SpadesHR.Property.BlindBidding))
                {
                    return;
                }
            }

            IPlayerEx partner = (IPlayerEx)player.TeamEx.GetPartner(player);
            BidType partnerBid = partner == null ? BidType.None : partner.BidEx;
            int spades = 0;
            for (int i = 0; i < player.CardsInHandEx.Count; i++)
            {
                spades += player.CardsInHandEx[i].Suite == CardSuite.Spades ? 1 : 0;
            }

            bool bNil = !bBlind || (AllowBlindNIL && IsBehind(player, SpadesHR.Property.BlindNIL));
            int min = 1;
            int max = bBlind && !(m_hrBlindMoon && IsBehind(player, SpadesHR.Property.BlindMoon)) ? MAX_TRICKS - 1 : MAX_TRICKS;
            switch (m_hrBidding)
            {
                case SpadesHR.ValueBidding.Whiz:
                case SpadesHR.ValueBidding.Mirrors:
                    min = spades > 0 ? spades : MAX_TRICKS + 1;
                    max = spades;
                    bNil &= spades == 0 || m_hrBidding == SpadesHR.ValueBidding.Whiz;
                    break;
                case SpadesHR.ValueBidding.Suicide:
                    if (partner != null)
                    {
                        min = partnerBid == BidType.None || partnerBid == BidType.Nil ? 4 : MAX_TRICKS + 1;
                        bNil &= partnerBid != BidType.Nil;
                    }
                    break;
                case SpadesHR.ValueBidding.OneNil:
                    bNil &= partnerBid != BidType.Nil;
                    break;
            }

            for (int bid = min; bid <= max; bid++)
            {
                if (IsBidFree((BidType)bid))
                {
                    allowedBids.Add((BidType)bid);
                }
            }
            if ((bNil && IsBidFree(BidType.Nil)) || allowedBids.Count == 0)
            {
                allowedBids.Add(BidType.Nil);
            }
        }

        /// <summary>
        /// NoDuplicate: a bid someone made this round is taken. Jailhouse: the last bidder may not
        /// make the bids add up to 13.
        /// </summary>
        bool IsBidFree(BidType bid)
        {
            IConstArray<IPlayerEx> players = m_game.PlayerListEx;
            int numBids = 0;
            int total = Tricks(bid);
            for (int i = 0; i < players.Count; i++)
            {
                if (players[i].BidEx == BidType.None)
                {
                    continue;
                }
                if (m_hrBidding == SpadesHR.ValueBidding.NoDuplicate && players[i].BidEx == bid)
                {
                    return false;
                }
                numBids++;
                total += Tricks(players[i].BidEx);
            }
            return m_hrBidding != SpadesHR.ValueBidding.Jailhouse || numBids < players.Count - 1 || total != MAX_TRICKS;
        }

        /// <returns>True when the rule asks no lead, or the player's side is at least the rule's
        /// points behind the best other side.</returns>
        bool IsBehind(IPlayerEx player, SpadesHR.Property rule)
        {
            int behind = RuleValue(rule);
            int best = int.MinValue;
            for (int i = 0; i < m_game.PlayerListEx.Count; i++)
            {
                IPlayerEx other = m_game.PlayerListEx[i];
                if (other.TeamEx != player.TeamEx)
                {
                    best = System.Math.Max(best, other.GetPoints(PointType.Round));
                }
            }
            return behind == 0 || player.GetPoints(PointType.Round) + behind <= best;
        }

        /// <returns>The tricks a bid asks for: nil and no bid ask none.</returns>
        static int Tricks(BidType bid)
        {
            return bid <= BidType.Thirteen ? (int)bid : 0;
        }

        #endregion

        #region Scoring

        int RuleGet(SpadesHR.Property property)
        {
            return m_houseRules.RuleGet((int)property);
        }

        int RuleValue(SpadesHR.Property property)
        {
            return m_houseRules.RuleGetAssociatedValue((int)property);
        }

        /// <returns>The points of a jack under the choice of its house rule: Off, gain, lose.</returns>
        static int JackPoints(int choice)
        {
            return choice == 1 ? POINTS_JACK : choice == 2 ? -POINTS_JACK : 0;
        }

        /// <summary>
        /// Scores every side (a team, or a player alone), each member holding the side's total
        /// as TeamBidEx holds its bid: this round's points (PointType.Turn) are added to the match
        /// total (PointType.Round) and the bags to PointType.Sandbags. A made "Win Game" double
        /// nil lifts its side to the target and above every other side.
        /// </summary>
        void CalcRoundPoints()
        {
            IConstArray<ITeamEx> teams = m_game.TeamMgrEx.TeamsEx;
            int[] points = new int[teams.Count];
            int winner = -1;
            int best = int.MinValue;
            for (int i = 0; i < teams.Count; i++)
            {
                bool bWinGame;
                points[i] = CalcTeamRoundPoints(teams[i].MembersEx, out bWinGame);
                winner = bWinGame ? i : winner;
            }
            for (int i = 0; i < teams.Count; i++)
            {
                best = i == winner ? best : System.Math.Max(best, teams[i].MembersEx[0].GetPoints(PointType.Round) + points[i]);
            }
            if (winner >= 0)
            {
                points[winner] += System.Math.Max(m_hrTargetValue, best + 1) - teams[winner].MembersEx[0].GetPoints(PointType.Round) - points[winner];
            }

            for (int i = 0; i < teams.Count; i++)
            {
                for (int j = 0; j < teams[i].MembersEx.Count; j++)
                {
                    teams[i].MembersEx[j].SetPoints(PointType.Turn, points[i]);
                    teams[i].MembersEx[j].AddPoints(PointType.Round, points[i]);
                }
            }
        }

        /// <summary>
        /// The contract is the sum of the members' trick bids, worth its value a trick (the blind
        /// value for a blind bid) when made and lost when missed; a made 13 is the moon (200, a
        /// blind one 400) under the Moon rule. Each trick over the contract, and each trick of a
        /// nil bidder, is a bag worth its value; whenever the bags reach the sandbagging limit
        /// they cost the sandbagging penalty. A nil scores its value when no trick is taken and
        /// loses it otherwise; partners both bidding nil score the double nil values instead when
        /// both make it or both fail. The jacks add their points to the side that took them.
        /// </summary>
        int CalcTeamRoundPoints(IConstArray<IPlayerEx> members, out bool rbWinGame)
        {
            int points = 0, bags = 0, contract = 0, contractValue = 0, tricks = 0;
            int nils = 0, nilsMade = 0, blindNils = 0, nilPoints = 0;
            bool bBlind = false;
            for (int i = 0; i < members.Count; i++)
            {
                IPlayerEx member = members[i];
                int taken = member.TricksEx.Count;
                int bid = Tricks(member.BidEx);
                m_game.RulesEx.SendEvent(taken > bid ? RuleEvent.UNDERBID : taken == bid ? RuleEvent.RIGHTONBID : RuleEvent.OVERBID, member.Id);
                points += CardListUtil.SumPoints(member.TricksEx.CardsEx);
                if (member.BidEx == BidType.Nil)
                {
                    int value = member.IsBlindBidEx ? m_hrValueBlindNIL : m_hrValueNIL;
                    nilPoints += taken == 0 ? value : -value;
                    nils++;
                    nilsMade += taken == 0 ? 1 : 0;
                    blindNils += member.IsBlindBidEx ? 1 : 0;
                    bags += taken;
                    continue;
                }
                contract += bid;
                contractValue += bid * (member.IsBlindBidEx ? m_hrValueBlindContractedTricks : m_hrValueContractedTricks);
                tricks += taken;
                bBlind |= member.IsBlindBidEx;
            }

            rbWinGame = false;
            if (nils > 1 && nils == members.Count && nilsMade != 1)
            {
                bool bDoubleBlind = blindNils == nils;
                nilPoints = nilsMade == 0 ? (bDoubleBlind ? m_hrValueFailedDoubleBlindNIL : m_hrValueFailedDoubleNIL)
                    : bDoubleBlind ? m_hrValueDoubleBlindNIL : m_hrValueDoubleNIL;
                rbWinGame = nilPoints == SpadesHR.WIN_GAME;
                nilPoints = rbWinGame ? 0 : nilPoints;
                for (int i = 0; i < members.Count && nilsMade > 0; i++)
                {
                    m_game.RulesEx.SendEvent(bDoubleBlind ? RuleEventSpades.DOUBLE_BLIND_NIL : RuleEventSpades.DOUBLE_NIL, members[i].Id);
                }
            }
            points += nilPoints;

            if (contract == MAX_TRICKS && tricks == MOON_TRICK_COUNT && m_hrMoon)
            {
                bool bBlindMoon = bBlind && m_hrBlindMoon;
                points += bBlindMoon ? POINTS_SHOOT_THE_MOON_BLIND : POINTS_SHOOT_THE_MOON;
                for (int i = 0; i < members.Count; i++)
                {
                    m_game.RulesEx.SendEvent(bBlindMoon ? RuleEventSpades.BLIND_SHOOT_THE_MOON : RuleEventSpades.SHOOT_THE_MOON, members[i].Id);
                }
            }
            else if (contract > 0)
            {
                points += tricks >= contract ? contractValue : -contractValue;
                bags += System.Math.Max(0, tricks - contract);
            }

            points += bags * m_hrScoringBagsValue;
            int sandbags = members[0].GetPoints(PointType.Sandbags) + bags;
            while (m_hrScoringSandbagging != SpadesHR.ValueSandbagging.Disabled && sandbags >= m_hrScoringSandbaggingCount)
            {
                sandbags -= m_hrScoringSandbaggingCount;
                points += m_hrValueSandbagging;
                for (int i = 0; i < members.Count; i++)
                {
                    m_game.RulesEx.SendEvent(RuleEventSpades.SANDBAGGED, members[i].Id);
                }
            }
            for (int i = 0; i < members.Count; i++)
            {
                members[i].SetPoints(PointType.Sandbags, sandbags);
            }
            return points;
        }

        /// <summary>
        /// The match ends once a side reaches the target, or falls to the negative limit when
        /// there is one.
        /// </summary>
        bool EndConditionMet()
        {
            for (int i = 0; i < m_game.PlayerListEx.Count; i++)
            {
                if (m_hrNegLimitValue < 0 && m_game.PlayerListEx[i].GetPoints(PointType.Round) <= m_hrNegLimitValue)
                {
                    return true;
                }
            }
            return RuleHelper.CheckForScore(m_game, PointType.Round, m_hrTargetValue);
        }

        /// <summary>
        /// The highest side wins (a match point and WIN), the lowest loses (LOSS), the others
        /// survive (SURVIVE).
        /// </summary>
        void CheckForEndGameScoreAwards()
        {
            IConstArray<IPlayerEx> players = m_game.PlayerListEx;
            int best = int.MinValue;
            int worst = int.MaxValue;
            for (int i = 0; i < players.Count; i++)
            {
                best = System.Math.Max(best, players[i].GetPoints(PointType.Round));
                worst = System.Math.Min(worst, players[i].GetPoints(PointType.Round));
            }
            for (int i = 0; i < players.Count; i++)
            {
                int points = players[i].GetPoints(PointType.Round);
                if (points == best)
                {
                    players[i].AddPoints(PointType.Match, 1);
                }
                m_game.RulesEx.SendEvent(points == best ? RuleEvent.WIN : points == worst ? RuleEvent.LOSS : RuleEvent.SURVIVE, players[i].Id);
            }
        }

        #endregion
    }
}
