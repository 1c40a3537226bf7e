using System.Collections.Generic;
using ClassicardLib.Facade.Model;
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
        /// One step of the match; the states without a handler yet wait (later issue).
        /// </summary>
        public void Update()
        {
            switch (m_state)
            {
                case State.GameBegin:
                    DoBeginGame();
                    break;
                case State.BiddingBegin:
                    DoBiddingBegin();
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

        private void DoBiddingBegin()
        {
            m_state = State.Bidding;
            // Trump is cleared at the start of each bidding phase so the previous round's trump
            // cannot carry over.
            m_gameWorld.RulesEx.TrumpSuiteEx = CardSuite.Invalid;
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

            allowedBids.Copy(g_validGoAloneBids);
        }

        private bool CheckForValidBid(IConstArray<SimpleBidRecord> bidsSoFar)
        {
            return PlayerIndexOfValidBid(bidsSoFar) >= 0;
        }

        /// <summary>
        /// Moves the player's hand into the deck while marking the player as GameOver.
        /// </summary>
        /// <summary>
        /// The bids of ordering up: pass or accept. The later Euchre issue adds what the house
        /// rules allow.
        /// </summary>
        private void PrepareBidArray()
        {
            m_dynamicBidArrayNormal.Clear();
            m_dynamicBidArrayNormal.Add(BidType.Pass);
            m_dynamicBidArrayNormal.Add(BidType.Accept);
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
        /// Makers' and defenders' scoring and the end of game awards come with the later Euchre
        /// issue.
        /// </summary>
        private void CalcMakerPoints()
        {
        }

        private void CalcDefenderPoints()
        {
        }

        private void CheckForEndGameScoreAwards()
        {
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

        private void MarkPlayerAsGameOver(IPlayerEx player)
        {
            player.StateEx = PlayerState.GameOver;

            m_gameWorld.MoveCard(m_gameWorld.DeckEx.CardsEx, player.CardsInHandEx, player.CardsInHandEx);
        }

        #endregion
    }
}
