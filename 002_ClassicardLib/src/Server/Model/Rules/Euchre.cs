using System.Collections.Generic;
using ClassicardLib.Facade.Model;
using ClassicardLib.Facade.Model.Rules;
using ClassicardLib.Server.Model.Rules.Concepts;
using ClassicardLib.Server.Model.Rules.Util;
using ClassicardLib.Shared.Model;
using Libs.Net.Concepts.Facade;
using Libs.Util.Container;
namespace ClassicardLib.Server.Model.Rules
{
    public partial class Euchre : IRuleSet
    {
        #region declarations

        /// <summary>
        /// Match flow runs from GameBegin through rounds of dealing, bidding, turn cycles and round
        /// end until GameEnd.
        /// </summary>
        private enum State
        {
            GameBegin,
            RoundBegin,
            RoundDealCards,
            DealerBlindTrumpSelection,

            BiddingBegin,
            Bidding,
            DealerDiscardOneCard,
            TrumpSelection,

            GoAlone,

            FirstTurnCycleInit,
            TurnCycle,
            TurnCycleEnd,
            RoundEndInit,
            RoundEnd,
            GameEnd,
        }

        /// <summary>
        /// Five cards each and five tricks a round; the makers need three of them.
        /// </summary>
        private const int CARDS_PER_PLAYER = 5;
        private const int TRICKS_TO_MAKE = 3;
        /// <summary>
        /// Trump ranks above the ace (14): the left bower, the right bower, the Benny.
        /// </summary>
        private const int VALUE_LEFT_BOWER = 20;
        private const int VALUE_RIGHT_BOWER = 21;
        private const int VALUE_BENNY = 22;

        private IRuleSetActiveHouseRules m_houseRules;
        private DealCards m_dealCards;
        private SimpleBidding m_bidding;
        private DoTurnCycle m_doTurnCycle;
        private SelectCard m_selectCard;
        private SelectSuite m_selectSuite;
        private IGameWorld m_gameWorld;
        private State m_state;
        private int m_activePlayerIdx;
        private int m_dealerIdx;
        private bool m_bRandomFirstPlayer;
        private int m_lastFirstPlayer;
        private int m_bidWinner;
        private CardSuite m_previousTopCardSuite;
        /// <summary>
        /// The top kitty card is turned down and the players name a suit.
        /// </summary>
        private bool m_bSecondBiddingRound;
        /// <summary>
        /// Trump was made without the chance to go alone, so Simple going alone asks the maker.
        /// </summary>
        private bool m_bOfferGoAlone;
        /// <summary>
        /// Holds one flag per seat, sized to ServerConstants.MAX_PLAYERS, for players going alone.
        /// </summary>
        private bool[] m_goAlone;

        // House Rules:
        private EuchreHR.ValueMakingTrumpEnd m_hrMakingTrumpEnd;
        private EuchreHR.ValueMakerScoring m_hrMakerScoring;
        private EuchreHR.ValueDefenderScoring m_hrDefenderScoring;
        private EuchreHR.ValueMakingTrumpBegin m_hrMakingTrumpBegin;
        private EuchreHR.ValueMakingTrumpRound2 m_hrMakingTrumpRound2;
        private EuchreHR.ValueMakingTrumpTeam m_hrMakingTrumpTeam;
        private EuchreHR.ValueExtraCards m_hrExtraCards;
        private EuchreHR.ValueGoingAlone m_hrGoingAlone;
        private int m_hrTargetPoints;
        private int m_hrNumJokers;

        private DynamicBidArray m_dynamicBidArrayNormal;

        /// <summary>
        /// The answers to the go-alone question: alone, or with the partner.
        /// </summary>
        private static BidType[] g_validGoAloneBids = new BidType[] { BidType.GoAlone, BidType.Pass };

        #endregion

        #region ctor

        public Euchre(IGameWorld world)
            : base()
        {
            // The bid array is built here with room for all SimpleBidValues, and PrepareBidArray
            // fills it during Init.
            m_dynamicBidArrayNormal = new DynamicBidArray(SimpleBidValues.NumValues);
            m_goAlone = new bool[ServerConstants.MAX_PLAYERS];
            m_gameWorld = world;
            m_dealCards = new DealCards(world);
            m_bidding = new SimpleBidding(world);
            m_doTurnCycle = new DoTurnCycle(world);
            m_selectCard = new SelectCard(world);
            m_selectSuite = new SelectSuite(world);
        }

        #endregion

        #region IRuleSet

        /// <summary>
        /// Caches every house rule in typed fields so the state machine can read them without
        /// lookups. Call this before BeginMatch.
        /// </summary>
        public void Init(IRuleSetActiveHouseRules houseRules)
        {
            m_houseRules = houseRules;

            m_hrMakingTrumpBegin = (EuchreHR.ValueMakingTrumpBegin)m_houseRules.RuleGet((int)EuchreHR.Property.MakingTrumpBegin);
            m_hrMakingTrumpRound2 = (EuchreHR.ValueMakingTrumpRound2)m_houseRules.RuleGet((int)EuchreHR.Property.MakingTrumpRound2);
            m_hrMakingTrumpEnd = (EuchreHR.ValueMakingTrumpEnd)m_houseRules.RuleGet((int)EuchreHR.Property.MakingTrumpEnd);
            m_hrMakerScoring = (EuchreHR.ValueMakerScoring)m_houseRules.RuleGet((int)EuchreHR.Property.MakerScoring);
            m_hrDefenderScoring = (EuchreHR.ValueDefenderScoring)m_houseRules.RuleGet((int)EuchreHR.Property.DefenderScoring);
            m_hrMakingTrumpTeam = (EuchreHR.ValueMakingTrumpTeam)m_houseRules.RuleGet((int)EuchreHR.Property.MakingTrumpTeam);
            m_hrExtraCards = (EuchreHR.ValueExtraCards)m_houseRules.RuleGet((int)EuchreHR.Property.ExtraCards);
            m_hrGoingAlone = (EuchreHR.ValueGoingAlone)m_houseRules.RuleGet((int)EuchreHR.Property.GoingAlone);
            // Reads the associated value rather than the choice index, so the selected target enum
            // becomes a point total.
            m_hrTargetPoints = m_houseRules.RuleGetAssociatedValue((int)EuchreHR.Property.Target);
            // The Jokers choice index is used directly as the joker count for PopulateDeck.
            m_hrNumJokers = m_houseRules.RuleGet((int)EuchreHR.Property.Jokers);

            // PrepareBidArray runs after the house-rule fields are set, since bidding depends on
            // them.
            PrepareBidArray();

            m_gameWorld.RulesEx.PointSystemEx = PointSystem.HIGHEST_IS_BEST;

            // Card values are set before PopulateDeck builds the deck from the prepared card types
            // and joker count.
            m_gameWorld.SetRuleBasedCardValues(CardValueSystem.ACE_HIGHEST);
            m_gameWorld.PopulateDeck(PrepareCardTypes(), m_hrNumJokers);
        }

        public void BeginMatch()
        {
            m_state = State.GameBegin;
        }

        /// <summary>
        /// A step of the match. A concept that has begun (dealing, bidding, naming a suit, a
        /// discard, a trick) runs to its end before the state machine moves on.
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
            if (m_selectSuite.IsActive)
            {
                m_selectSuite.Update();
                return;
            }
            if (m_selectCard.IsActive)
            {
                m_selectCard.Update();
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
                case State.DealerBlindTrumpSelection:
                    DoDealerBlindTrumpSelection();
                    break;
                case State.BiddingBegin:
                    DoBiddingBegin();
                    break;
                case State.Bidding:
                    DoBidding();
                    break;
                case State.DealerDiscardOneCard:
                    DoDealerDiscardOneCard();
                    break;
                case State.TrumpSelection:
                    DoTrumpSelection();
                    break;
                case State.GoAlone:
                    DoGoAlone();
                    break;
                case State.FirstTurnCycleInit:
                    DoFirstTurnCycleInit();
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

        #endregion

        #region game state machine

        /// <summary>
        /// Resets round and points for a new match, sets team score display hints, and fixes teams
        /// as North-South against East-West with bids shared within each team.
        /// </summary>
        private void DoBeginGame()
        {
            m_state = State.RoundBegin;
            m_gameWorld.SetToFirstRound();
            m_gameWorld.SetAllPlayerPoints(PointType.Round, 0);
            m_gameWorld.SetAllPlayerState(PlayerState.Playing);
            m_bRandomFirstPlayer = true;
            // The Hide hint comes first, before Primary, Secondary and Score are enabled again.
            m_gameWorld.RulesEx.SetPointsDisplayHints(DisplayPointsType.Hide);
            m_gameWorld.RulesEx.SetPointsDisplayHints(DisplayPointsType.Primary,
                    (int)PointTypeBitField.Team);
            m_gameWorld.RulesEx.SetPointsDisplayHints(DisplayPointsType.Secondary,
                    (int)PointTypeBitField.Team);
            m_gameWorld.RulesEx.SetPointsDisplayHints(DisplayPointsType.Score,
                    (int)PointTypeBitField.Round);

            m_gameWorld.TeamMgrEx.SetTeamTemplate(TeamTemplate.NorthSouth_Vs_EastWest);
            m_gameWorld.TeamMgrEx.SetBidSharing(BidSharing.Team);
        }

        /// <summary>
        /// The first dealer is drawn at random, then the deal moves one seat to the left; no one
        /// has bid or gone alone, and the cards rank as printed again.
        /// </summary>
        private void DoRoundBegin()
        {
            m_state = State.RoundDealCards;

            int numPlayers = m_gameWorld.PlayerListEx.Count;
            m_dealerIdx = m_bRandomFirstPlayer ? m_gameWorld.Random(0, numPlayers) : (m_dealerIdx + 1) % numPlayers;
            m_bRandomFirstPlayer = false;
            m_lastFirstPlayer = (m_dealerIdx + 1) % numPlayers;
            m_bidWinner = -1;
            m_bSecondBiddingRound = false;
            m_bOfferGoAlone = false;
            System.Array.Clear(m_goAlone, 0, m_goAlone.Length);

            m_gameWorld.SetAllPlayerState(PlayerState.Playing);
            m_gameWorld.SetAllPlayerCardsInHandShowPolicy(CardShowPolicy.Show, true);
            m_gameWorld.SetAllPlayerPoints(PointType.Turn, 0);
            for (int i = 0; i < numPlayers; i++)
            {
                m_gameWorld.PlayerListEx[i].BidEx = BidType.None;
            }
            TeamUtil.SetBid(m_gameWorld.TeamMgrEx.TeamsEx, BidType.None);
            m_gameWorld.RulesEx.TrumpSuiteEx = CardSuite.Invalid;
            m_gameWorld.SetRuleBasedCardValues(CardValueSystem.ACE_HIGHEST);
        }

        private void DoRoundDealCards()
        {
            m_state = State.DealerBlindTrumpSelection;
            m_dealCards.Begin(m_dealerIdx, CARDS_PER_PLAYER);
        }

        /// <summary>
        /// Turns up the top kitty card on the pile. Benny: a joker lets the dealer name trump
        /// before looking at the cards (asked on the first call, taken on the second). Bower: a
        /// jack makes its suit trump; Club Euchre: a club makes clubs trump. The dealer's side
        /// then makes trump and the dealer takes the card; otherwise the bidding begins.
        /// </summary>
        private void DoDealerBlindTrumpSelection()
        {
            ICardListEx pile = m_gameWorld.PileEx.CardsEx;
            IPlayerEx dealer = m_gameWorld.PlayerListEx[m_dealerIdx];
            if (pile.Count > 0)
            {
                dealer.CardsInHandEx.SetCardShowPolicy(CardShowPolicy.Show, true);
                MakeTrump(m_dealerIdx, m_selectSuite.Result);
                m_bOfferGoAlone = true;
                m_state = State.DealerDiscardOneCard;
                return;
            }

            ICardEx top = m_gameWorld.DeckEx.CardsEx[0];
            m_gameWorld.MoveCard(pile, m_gameWorld.DeckEx.CardsEx, top);
            m_previousTopCardSuite = top.Suite;
            if (top.Suite == CardSuite.Joker && m_hrMakingTrumpBegin == EuchreHR.ValueMakingTrumpBegin.Benny)
            {
                dealer.CardsInHandEx.SetCardShowPolicy(CardShowPolicy.Hide, true);
                m_selectSuite.Begin(m_dealerIdx, SuiteSelectReason.Trump);
                return;
            }

            m_state = State.BiddingBegin;
            if ((top.TypeId == CardTypeId.Jack && m_hrMakingTrumpBegin == EuchreHR.ValueMakingTrumpBegin.Bower)
                || (top.Suite == CardSuite.Clubs && m_hrMakingTrumpBegin == EuchreHR.ValueMakingTrumpBegin.ClubEuchre))
            {
                MakeTrump(m_dealerIdx, top.Suite);
                m_bOfferGoAlone = true;
                m_state = State.DealerDiscardOneCard;
            }
        }

        /// <summary>
        /// First round: whoever orders the card up (alone with GoAlone) makes its suit trump and
        /// the dealer takes it. When all pass, or one orders it down, the card is turned down and
        /// the second round names a suit. When all pass again the rule decides: a new deal by the
        /// next dealer, a hand without trump, or a new deal by the same dealer (Chuck); stuck, the
        /// dealer may not pass.
        /// </summary>
        private void DoBidding()
        {
            IConstArray<SimpleBidRecord> bids = m_bidding.Results;
            int idx = PlayerIndexOfValidBid(bids);
            BidType bid = BidType.Pass;
            for (int i = 0; i < bids.Count; i++)
            {
                bid = bids[i].PlayerIdx == idx ? bids[i].Bid : bid;
            }

            if (!m_bSecondBiddingRound)
            {
                if (bid == BidType.Accept || bid == BidType.GoAlone)
                {
                    MakeTrump(idx, m_previousTopCardSuite);
                    ReadGoAloneBids();
                    m_state = State.DealerDiscardOneCard;
                    return;
                }
                BeginNameTrump();
                return;
            }

            m_state = State.TrumpSelection;
            if (idx >= 0)
            {
                MakeTrump(idx, bid == BidType.None ? CardSuite.Invalid : (CardSuite)(bid - BidType.Spades));
                m_bOfferGoAlone = true;
                return;
            }
            if (m_hrMakingTrumpEnd == EuchreHR.ValueMakingTrumpEnd.NoTrump)
            {
                return;
            }
            if (m_hrMakingTrumpEnd == EuchreHR.ValueMakingTrumpEnd.Chuck)
            {
                // The next round begins with the next dealer: step back so the same one deals.
                m_dealerIdx = (m_dealerIdx + m_gameWorld.PlayerListEx.Count - 1) % m_gameWorld.PlayerListEx.Count;
            }
            m_state = State.RoundBegin;
        }

        /// <summary>
        /// The dealer takes the turned-up card and discards one card to the kitty, unless the
        /// dealer's partner plays alone, when the card goes back to the kitty.
        /// </summary>
        private void DoDealerDiscardOneCard()
        {
            m_state = State.TrumpSelection;

            IPlayerEx dealer = m_gameWorld.PlayerListEx[m_dealerIdx];
            ICardListEx pile = m_gameWorld.PileEx.CardsEx;
            IPlayerEx partner = (IPlayerEx)m_gameWorld.TeamMgrEx.GetPartner(dealer);
            if (m_goAlone[RuleHelper.IndexOfPlayer(m_gameWorld, partner)])
            {
                m_gameWorld.MoveCard(m_gameWorld.DeckEx.CardsEx, pile, pile);
                return;
            }
            m_gameWorld.MoveCard(dealer.CardsInHandEx, pile, pile);
            CardListUtil.MarkCardsAsSelectable(dealer.CardsInHandEx);
            m_selectCard.Begin(m_dealerIdx, CardSelectReason.Discard, CardTarget.Deck, false);
        }

        /// <summary>
        /// Trump is made: the dealer's discard goes to the kitty.
        /// </summary>
        private void DoTrumpSelection()
        {
            m_state = State.GoAlone;

            IPlayerEx dealer = m_gameWorld.PlayerListEx[m_dealerIdx];
            if (dealer.CardsInHandEx.Count > CARDS_PER_PLAYER && m_selectCard.Result != null)
            {
                m_gameWorld.MoveCard(m_gameWorld.DeckEx.CardsEx, dealer.CardsInHandEx, m_selectCard.Result.CardsEx);
            }
        }

        /// <summary>
        /// After Trump: every player may go alone now. Simple: the maker is asked only when trump
        /// was made without the chance to go alone (second round, top kitty card).
        /// </summary>
        private void DoGoAlone()
        {
            m_state = State.FirstTurnCycleInit;
            if (m_bidWinner >= 0 && (m_hrGoingAlone == EuchreHR.ValueGoingAlone.AfterTrump || m_bOfferGoAlone))
            {
                m_bidding.Begin(m_lastFirstPlayer, BidReason.MakeAChoice, OnPreparePlayerGoAlone);
            }
        }

        /// <summary>
        /// The partner of a lone player sits the hand out; the maker's bid is shown for the team;
        /// the player left of the dealer leads.
        /// </summary>
        private void DoFirstTurnCycleInit()
        {
            m_state = State.TurnCycle;

            ReadGoAloneBids();
            IConstArray<IPlayerEx> players = m_gameWorld.PlayerListEx;
            for (int i = 0; i < players.Count; i++)
            {
                if (m_goAlone[i])
                {
                    MarkPlayerAsGameOver((IPlayerEx)m_gameWorld.TeamMgrEx.GetPartner(players[i]));
                }
            }
            if (m_bidWinner >= 0)
            {
                IPlayerEx maker = players[m_bidWinner];
                maker.BidEx = m_goAlone[m_bidWinner] ? BidType.GoAlone : BidType.Accept;
                for (int i = 0; i < maker.TeamEx.MembersEx.Count; i++)
                {
                    maker.TeamEx.MembersEx[i].TeamBidEx = maker.BidEx;
                }
            }
            m_activePlayerIdx = m_lastFirstPlayer;
        }

        private void DoTurnCycle()
        {
            m_state = State.TurnCycleEnd;
            m_doTurnCycle.Begin(m_activePlayerIdx, OnTurnCyclePreparePlayer);
        }

        /// <summary>
        /// The trick goes to the highest trump, or the highest card of the suit led (a king earns
        /// HAIL_TO_THE_KING); its winner leads next, and the round ends after the fifth trick.
        /// </summary>
        private void DoTurnCycleEnd()
        {
            IPlayerEx winner = RuleHelper.FollowSuiteLocatePlayerThatGetsTrick(m_gameWorld, m_gameWorld.RulesEx.TrumpSuiteEx);
            ICardListEx pile = m_gameWorld.PileEx.CardsEx;
            for (int i = 0; i < pile.Count; i++)
            {
                if (pile[i].LastPlayerEx == winner && pile[i].TypeId == CardTypeId.King)
                {
                    m_gameWorld.RulesEx.SendEvent(RuleEventEuchre.HAIL_TO_THE_KING, winner.Id);
                }
            }

            m_gameWorld.MoveCard(winner.TricksEx.CardsEx, pile, pile);
            m_gameWorld.NextTurnCycle();

            m_activePlayerIdx = RuleHelper.IndexOfPlayer(m_gameWorld, winner);
            m_state = winner.CardsInHandEx.Count > 0 ? State.TurnCycle : State.RoundEndInit;
        }

        private void DoBiddingBegin()
        {
            m_state = State.Bidding;
            // Trump is cleared at the start of each bidding phase so the previous round's trump
            // cannot carry over.
            m_gameWorld.RulesEx.TrumpSuiteEx = CardSuite.Invalid;
            // A joker turned up names no suit: the bidding starts with the second round.
            if (m_previousTopCardSuite == CardSuite.Joker)
            {
                BeginNameTrump();
                return;
            }
            m_bidding.Begin(m_lastFirstPlayer, BidReason.Normal, OnPreparePlayerOrderUp);
        }

        private void DoRoundEndInit()
        {
            m_state = State.RoundEnd;
            m_gameWorld.Sleep(DelayTypes.EndRoundDelay);
        }

        /// <summary>
        /// Scores the round, then either starts a new round or ends the game once a player's round
        /// points reach the target.
        /// </summary>
        private void DoRoundEnd()
        {
            m_gameWorld.NextRound();
            // Maker points are calculated before defender points.
            CalcMakerPoints();
            CalcDefenderPoints();

            if (!RuleHelper.CheckForScore(m_gameWorld, PointType.Round, m_hrTargetPoints))
            {
                m_state = State.RoundBegin;
                return;
            }

            m_state = State.GameEnd;
        }

        private void DoEndGame()
        {
            CheckForEndGameScoreAwards();
            m_gameWorld.EndMatch();
        }

        #endregion

        #region misc

        /// <summary>
        /// Skips the go-alone prompt when the partner already went alone. Otherwise only the
        /// go-alone bids are offered.
        /// </summary>
        private void OnPreparePlayerGoAlone(BidReason reason, IPlayerEx player, IConstArray<SimpleBidRecord> bidsSoFar, out bool rbSkip, DynamicBidArray allowedBids)
        {
            rbSkip = OnPreparePlayerGoAloneCheckIfPartnerWentAlone(player, bidsSoFar);
            // Simple going alone asks the maker only.
            rbSkip |= m_hrGoingAlone == EuchreHR.ValueGoingAlone.Simple && RuleHelper.IndexOfPlayer(m_gameWorld, player) != m_bidWinner;

            allowedBids.Copy(g_validGoAloneBids);
        }

        private bool CheckForValidBid(IConstArray<SimpleBidRecord> bidsSoFar)
        {
            return PlayerIndexOfValidBid(bidsSoFar) >= 0;
        }

        /// <summary>
        /// First round: pass or order up (Accept); Simple going alone adds GoAlone, the
        /// OrderItDown rule adds ordering it down (Chuck).
        /// </summary>
        private void PrepareBidArray()
        {
            m_dynamicBidArrayNormal.Clear();
            m_dynamicBidArrayNormal.Add(BidType.Pass);
            m_dynamicBidArrayNormal.Add(BidType.Accept);
            if (m_hrGoingAlone == EuchreHR.ValueGoingAlone.Simple)
            {
                m_dynamicBidArrayNormal.Add(BidType.GoAlone);
            }
            if (m_hrMakingTrumpTeam == EuchreHR.ValueMakingTrumpTeam.OrderItDown)
            {
                m_dynamicBidArrayNormal.Add(BidType.Chuck);
            }
        }

        /// <summary>
        /// Nine to ace in each suit, and the eights (and sevens) that ExtraCards adds.
        /// </summary>
        private List<CardTypeId> PrepareCardTypes()
        {
            List<CardTypeId> cardTypes = new List<CardTypeId>
            {
                CardTypeId.Nine, CardTypeId.Ten, CardTypeId.Jack, CardTypeId.Queen, CardTypeId.King, CardTypeId.Ace
            };
            if (m_hrExtraCards != EuchreHR.ValueExtraCards.None)
            {
                cardTypes.Add(CardTypeId.Eight);
            }
            if (m_hrExtraCards == EuchreHR.ValueExtraCards.SevenAndEights)
            {
                cardTypes.Add(CardTypeId.Seven);
            }
            return cardTypes;
        }

        /// <summary>
        /// Once the card is ordered up or down no one else is asked.
        /// </summary>
        private void OnPreparePlayerOrderUp(BidReason reason, IPlayerEx player, IConstArray<SimpleBidRecord> bidsSoFar, out bool rbSkip, DynamicBidArray allowedBids)
        {
            rbSkip = CheckForValidBid(bidsSoFar);
            allowedBids.Add(m_dynamicBidArrayNormal);
        }

        /// <summary>
        /// Second round: pass or name a suit; Remaining and NoSuit keep the turned-down suit out,
        /// NoSuit adds no trump (None). A stuck dealer may not pass.
        /// </summary>
        private void OnPreparePlayerNameTrump(BidReason reason, IPlayerEx player, IConstArray<SimpleBidRecord> bidsSoFar, out bool rbSkip, DynamicBidArray allowedBids)
        {
            rbSkip = CheckForValidBid(bidsSoFar);
            if (m_hrMakingTrumpEnd != EuchreHR.ValueMakingTrumpEnd.StickTheDealer || !player.IsDealerEx)
            {
                allowedBids.Add(BidType.Pass);
            }
            foreach (CardSuite suit in CardSuiteHelper.Suites)
            {
                if (m_hrMakingTrumpRound2 == EuchreHR.ValueMakingTrumpRound2.Any || suit != m_previousTopCardSuite)
                {
                    allowedBids.Add(BidType.Spades + (int)suit);
                }
            }
            if (m_hrMakingTrumpRound2 == EuchreHR.ValueMakingTrumpRound2.NoSuit)
            {
                allowedBids.Add(BidType.None);
            }
        }

        private void OnTurnCyclePreparePlayer(IPileEx pile, IPlayerEx player, out bool rbSkip, out bool rbAllowPass)
        {
            // The partner of a lone player sits the hand out.
            rbSkip = player.StateEx == PlayerState.GameOver;
            rbAllowPass = false;
            if (!rbSkip)
            {
                RuleHelper.MarkCardsThatFollowSuite(pile, player);
            }
        }

        /// <summary>
        /// The maker's side makes trump. With a suit, the jack of trump (right bower) and the
        /// jack of the same colour (left bower, now a trump) rank above the ace, and the joker
        /// (Benny) above both.
        /// </summary>
        private void MakeTrump(int makerIdx, CardSuite trump)
        {
            m_bidWinner = makerIdx;
            m_gameWorld.RulesEx.TrumpSuiteEx = trump;
            if (trump == CardSuite.Invalid)
            {
                return;
            }
            CardSuite sameColour = (CardSuite)((int)trump ^ 2);
            IConstArray<ICardEx> cards = m_gameWorld.DeckEx.AllCardsEx;
            for (int i = 0; i < cards.Count; i++)
            {
                ICardEx card = cards[i];
                if (card.Suite == CardSuite.Joker)
                {
                    card.RuleBasedSuiteEx = trump;
                    card.RuleBasedValueEx = VALUE_BENNY;
                }
                else if (card.TypeId == CardTypeId.Jack && (card.Suite == trump || card.Suite == sameColour))
                {
                    card.RuleBasedSuiteEx = trump;
                    card.RuleBasedValueEx = card.Suite == trump ? VALUE_RIGHT_BOWER : VALUE_LEFT_BOWER;
                }
            }
        }

        /// <summary>
        /// The top kitty card is turned down and the second round of bidding names a suit.
        /// </summary>
        private void BeginNameTrump()
        {
            m_bSecondBiddingRound = true;
            m_gameWorld.MoveCard(m_gameWorld.DeckEx.CardsEx, m_gameWorld.PileEx.CardsEx, m_gameWorld.PileEx.CardsEx);
            m_bidding.Begin(m_lastFirstPlayer, BidReason.SelectTrump, OnPreparePlayerNameTrump);
        }

        private void ReadGoAloneBids()
        {
            IConstArray<SimpleBidRecord> bids = m_bidding.Results;
            for (int i = 0; i < bids.Count; i++)
            {
                m_goAlone[bids[i].PlayerIdx] |= bids[i].Bid == BidType.GoAlone;
            }
        }

        /// <returns>The maker's team; without makers (no trump) the team that took most tricks.</returns>
        private ITeamEx Makers()
        {
            if (m_bidWinner >= 0)
            {
                return m_gameWorld.PlayerListEx[m_bidWinner].TeamEx;
            }
            IConstArray<ITeamEx> teams = m_gameWorld.TeamMgrEx.TeamsEx;
            return TeamTricks(teams[0]) >= TRICKS_TO_MAKE ? teams[0] : teams[1];
        }

        private ITeamEx Defenders()
        {
            IConstArray<ITeamEx> teams = m_gameWorld.TeamMgrEx.TeamsEx;
            return teams[0] == Makers() ? teams[1] : teams[0];
        }

        private int TeamTricks(ITeamEx team)
        {
            int tricks = 0;
            for (int i = 0; i < team.MembersEx.Count; i++)
            {
                tricks += team.MembersEx[i].TricksEx.Count;
            }
            return tricks;
        }

        /// <returns>True when a member of the team played alone.</returns>
        private bool IsAlone(ITeamEx team)
        {
            bool bAlone = false;
            for (int i = 0; i < team.MembersEx.Count; i++)
            {
                bAlone |= m_goAlone[RuleHelper.IndexOfPlayer(m_gameWorld, team.MembersEx[i])];
            }
            return bAlone;
        }

        /// <summary>
        /// Each member holds the team's total: the round's points (PointType.Turn) and the match
        /// total (PointType.Round); an event goes to every member.
        /// </summary>
        private void AddTeamPoints(ITeamEx team, int points, int eventId)
        {
            for (int i = 0; i < team.MembersEx.Count; i++)
            {
                team.MembersEx[i].AddPoints(PointType.Turn, points);
                team.MembersEx[i].AddPoints(PointType.Round, points);
                if (eventId >= 0)
                {
                    m_gameWorld.RulesEx.SendEvent(eventId, team.MembersEx[i].Id);
                }
            }
        }

        /// <summary>
        /// Makers taking three or four tricks score 1; all five (a march) 2, or 4 alone (a lone
        /// march earns ONE_MAN_ARMY); the Reward rule adds 1 to a march.
        /// </summary>
        private void CalcMakerPoints()
        {
            ITeamEx makers = Makers();
            int tricks = TeamTricks(makers);
            if (tricks < TRICKS_TO_MAKE)
            {
                return;
            }
            bool bMarch = tricks == CARDS_PER_PLAYER;
            bool bAlone = IsAlone(makers);
            int points = !bMarch ? 1 : bAlone ? 4 : 2;
            if (bMarch && m_hrMakerScoring == EuchreHR.ValueMakerScoring.Reward)
            {
                points++;
            }
            AddTeamPoints(makers, points, bMarch && bAlone ? RuleEventEuchre.ONE_MAN_ARMY : -1);
        }

        /// <summary>
        /// Makers who take fewer than three tricks are euchred: the defenders score 2 (EUCHRE), a
        /// lone defender 4; all five tricks earn SUPER_EUCHRE, and 4 under the SuperEuchre rule.
        /// </summary>
        private void CalcDefenderPoints()
        {
            int makerTricks = TeamTricks(Makers());
            if (m_bidWinner < 0 || makerTricks >= TRICKS_TO_MAKE)
            {
                return;
            }
            ITeamEx defenders = Defenders();
            bool bSuper = makerTricks == 0;
            int points = IsAlone(defenders) || (bSuper && m_hrDefenderScoring == EuchreHR.ValueDefenderScoring.SuperEuchre) ? 4 : 2;
            AddTeamPoints(defenders, points, RuleEventEuchre.EUCHRE);
            if (bSuper)
            {
                AddTeamPoints(defenders, 0, RuleEventEuchre.SUPER_EUCHRE);
            }
        }

        /// <summary>
        /// The team with the most points wins (a match point and WIN); the other loses (LOSS).
        /// </summary>
        private void CheckForEndGameScoreAwards()
        {
            IConstArray<IPlayerEx> players = m_gameWorld.PlayerListEx;
            int best = int.MinValue;
            for (int i = 0; i < players.Count; i++)
            {
                best = System.Math.Max(best, players[i].GetPoints(PointType.Round));
            }
            for (int i = 0; i < players.Count; i++)
            {
                bool bWin = players[i].GetPoints(PointType.Round) == best;
                players[i].AddPoints(PointType.Match, bWin ? 1 : 0);
                m_gameWorld.RulesEx.SendEvent(bWin ? RuleEvent.WIN : RuleEvent.LOSS, players[i].Id);
            }
        }

        private bool OnPreparePlayerGoAloneCheckIfPartnerWentAlone(IPlayerEx player, IConstArray<SimpleBidRecord> bidsSoFar)
        {
            IPlayer partner = m_gameWorld.TeamMgrEx.GetPartner(player);
            for (int i = 0; i < bidsSoFar.Count; i++)
            {
                if (bidsSoFar[i].Bid == BidType.GoAlone && m_gameWorld.PlayerListEx[bidsSoFar[i].PlayerIdx] == partner)
                {
                    return true;
                }
            }
            return false;
        }

        /// <returns>The index of the player who made the first bid other than a pass, or -1.</returns>
        private int PlayerIndexOfValidBid(IConstArray<SimpleBidRecord> bidsSoFar)
        {
            for (int i = 0; i < bidsSoFar.Count; i++)
            {
                if (bidsSoFar[i].Bid != BidType.Pass)
                {
                    return bidsSoFar[i].PlayerIdx;
                }
            }
            return -1;
        }

        /// <summary>
        /// Moves the player's hand into the deck while marking the player as GameOver.
        /// </summary>
        private void MarkPlayerAsGameOver(IPlayerEx player)
        {
            player.StateEx = PlayerState.GameOver;

            m_gameWorld.MoveCard(m_gameWorld.DeckEx.CardsEx, player.CardsInHandEx, player.CardsInHandEx);
        }

        #endregion
    }
}
