using ClassicardLib.Properties;
using B = ClassicardLib.Server.Model;
using SCR = ClassicardLib.Server.Model.Rules.Concepts;
using F = ClassicardLib.Facade.Model;
using S = ClassicardLib.Shared;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Server.Model.Rules
{
  public partial class RomanianWhist : IRuleSet
  {
    enum State
    { 
      BeginGame,
      BeginRound,
      RoundDealCards,
      FindTrump,
      Bidding,
      BeginTurnCycle,
      EndTurnCycle,
      EndRound,
      EndRoundCycleInit,
      EndGame
    }

    private IRuleSetActiveHouseRules m_houseRules;
    private SCR.DealCards m_dealCards;
    private IGameWorld m_gameWorld;

    private int m_dealingPlayerIdx;
    private int m_turnWinnerPlayerIdx;
    private int m_activePlayerIdx;
    private int m_NofPlayers;
    private int m_roundNumber;
    private F.CardSuite m_trumpSuite;
    private SCR.DoTurnCycle m_doTurnCycle;
    private SCR.Bidding m_bidding;

    private RomanianWhistHR.ValueTrump m_hrValueTrump;
    private RomanianWhistHR.ValueTrumpSelection m_hrTrumpSelection;
    private RomanianWhistHR.ValueRounds m_hrRounds;
    private RomanianWhistHR.ValueTarget m_hrTarget;
    private int m_hrNumJokers;

    /// <summary>
    /// A made bid scores this bonus and a point for each trick; a missed one loses a point for
    /// each trick over or under.
    /// </summary>
    private const int BID_BONUS = 5;

    /// <summary>
    /// The rounds of the deal table the Rounds rule plays, and the cards of this round.
    /// </summary>
    private int m_numRounds;
    private int m_numCards;

    /// <summary>
    /// Cards dealt per round; this array has 13 rounds of 5 cards each.
    /// </summary>
    private static readonly int[] m_dealArrayNormal
      = new int[] { 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5, 5 };

    /// <summary>
    /// Alternative deal sequence, also 13 rounds, from 22 cards down to 5.
    /// </summary>
    private static readonly int[] m_dealArrayHighLow
      = new int[] { 22, 18, 16, 14, 14, 12, 11, 10, 9, 8, 7, 6, 5 };

    /// <summary>
    /// Holds one of the two tables above and starts as the normal one.
    /// </summary>
    private int[] m_dealArray = m_dealArrayNormal;

    private State m_state;

    public RomanianWhist( IGameWorld world )
    {
      m_gameWorld = world;
      m_dealCards = new SCR.DealCards( world );
      m_doTurnCycle = new SCR.DoTurnCycle( world );
      m_bidding = new SCR.Bidding( world );
    }
    
    public void BeginMatch()
    {
      m_state = State.BeginGame;
    }

    /// <summary>
    /// Reads the house rules; highest score is best, the ace ranks high, and the deck gets the
    /// jokers the rules ask for.
    /// </summary>
    public void Init( IRuleSetActiveHouseRules houseRules )
    {
      m_houseRules = houseRules;

      m_hrValueTrump = (RomanianWhistHR.ValueTrump)m_houseRules.RuleGet( (int)RomanianWhistHR.Property.Trump );
      m_hrTrumpSelection = (RomanianWhistHR.ValueTrumpSelection)m_houseRules.RuleGet( (int)RomanianWhistHR.Property.TrumpSelection );
      m_hrRounds = (RomanianWhistHR.ValueRounds)m_houseRules.RuleGet( (int)RomanianWhistHR.Property.Rounds );
      m_hrTarget = (RomanianWhistHR.ValueTarget)m_houseRules.RuleGet( (int)RomanianWhistHR.Property.Target );
      // The Jokers choice is the number of jokers.
      m_hrNumJokers = m_houseRules.RuleGet( (int)RomanianWhistHR.Property.Jokers );

      m_gameWorld.RulesEx.PointSystemEx = F.PointSystem.HIGHEST_IS_BEST;
      m_gameWorld.SetRuleBasedCardValues( F.CardValueSystem.ACE_HIGHEST );
      m_gameWorld.PopulateDeck( m_hrNumJokers );
    }

    /// <summary>
    /// One step of the match. A concept that has begun (dealing, bidding, a trick) runs to its
    /// end before the state machine moves on.
    /// </summary>
    public void Update()
    {
      if ( m_dealCards.IsActive )
      {
        m_dealCards.Update();
        return;
      }
      if ( m_bidding.IsActive )
      {
        m_bidding.Update();
        return;
      }
      if ( m_doTurnCycle.IsActive )
      {
        m_doTurnCycle.Update();
        return;
      }

      switch ( m_state )
      {
        case State.BeginGame:
          DoBeginGame();
          break;
        case State.BeginRound:
          DoBeginRound();
          break;
        case State.RoundDealCards:
          DoRoundDealCards();
          break;
        case State.FindTrump:
          DoFindTrump();
          break;
        case State.Bidding:
          DoBidding();
          break;
        case State.BeginTurnCycle:
          DoBeginTurnCycle();
          break;
        case State.EndTurnCycle:
          DoEndTurnCycle();
          break;
        case State.EndRoundCycleInit:
          DoEndRoundCycleInit();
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
    /// A player must follow the suit led when able; with forced trumps one who cannot must
    /// trump when able.
    /// </summary>
    private void MarkSelectableCards( IPileEx pile, IPlayerEx player )
    {
      OhHell.MarkCardsFollowSuitOrTrump( pile, player, m_trumpSuite, m_hrValueTrump == RomanianWhistHR.ValueTrump.Forced );
    }

    /// <summary>
    /// The Rounds rule picks the deal table: Full plays the normal table, Half its first half,
    /// Reverse the table that starts high. The dealer is drawn at random.
    /// </summary>
    private void DoBeginGame()
    {
      m_NofPlayers = m_gameWorld.PlayerListEx.Count;
      m_roundNumber = 0;
      m_dealingPlayerIdx = m_gameWorld.Random( 0, m_NofPlayers );
      m_dealArray = m_hrRounds == RomanianWhistHR.ValueRounds.Reverse ? m_dealArrayHighLow : m_dealArrayNormal;
      m_numRounds = m_hrRounds == RomanianWhistHR.ValueRounds.Half ? m_dealArray.Length / 2 : m_dealArray.Length;

      OhHell.BeginBiddingMatch( m_gameWorld );
      m_state = State.BeginRound;
    }

    /// <summary>
    /// The deal moves one seat to the left each round; a round gets the cards of its table entry,
    /// but no more than the deck holds for each player.
    /// </summary>
    private void DoRoundDealCards()
    {
      if ( m_roundNumber > 0 )
      {
        m_dealingPlayerIdx = ( m_dealingPlayerIdx + 1 ) % m_NofPlayers;
      }
      m_numCards = System.Math.Min( m_dealArray[m_roundNumber], m_gameWorld.DeckEx.AllCardsEx.Count / m_NofPlayers );
      m_dealCards.Begin( m_dealingPlayerIdx, m_numCards );
      m_state = State.FindTrump;
    }

    private void DoFindTrump()
    {
      m_trumpSuite = m_hrTrumpSelection == RomanianWhistHR.ValueTrumpSelection.Spades
        ? F.CardSuite.Spades
        : OhHell.TurnUpTrump( m_gameWorld, m_hrTrumpSelection == RomanianWhistHR.ValueTrumpSelection.HighDeck );
      OhHell.SetTrump( m_gameWorld, m_trumpSuite );
      m_state = State.Bidding;
    }

    /// <summary>
    /// Each player bids once, from the left of the dealer, so the dealer bids last; the player
    /// left of the dealer leads the first trick.
    /// </summary>
    private void DoBidding()
    {
      m_activePlayerIdx = ( m_dealingPlayerIdx + 1 ) % m_NofPlayers;
      OhHell.ClearBids( m_gameWorld );
      m_bidding.Begin( m_activePlayerIdx, false, OnBiddingPreparePlayer );
      m_state = State.BeginTurnCycle;
    }

    /// <summary>
    /// The last bidder may not make the bids add up to the tricks of the round.
    /// </summary>
    private void OnBiddingPreparePlayer( F.BidReason reason, IPlayerEx player, out bool rbSkip, Util.DynamicBidArray allowedBids )
    {
      rbSkip = false;
      OhHell.PrepareBids( m_gameWorld, player, m_numCards, true, allowedBids );
    }

    private void DoBeginTurnCycle()
    {
      m_state = State.EndTurnCycle;
      m_doTurnCycle.Begin( m_activePlayerIdx, OnTurnCyclePreparePlayer );
    }

    /// <summary>
    /// The trick goes to the highest trump, or the highest card of the suit led; its winner
    /// leads next, and the round ends with the last card.
    /// </summary>
    private void DoEndTurnCycle()
    {
      IPlayerEx winner = Util.RuleHelper.FollowSuiteLocatePlayerThatGetsTrick( m_gameWorld, m_trumpSuite );
      m_gameWorld.MoveCard( winner.TricksEx.CardsEx, m_gameWorld.PileEx.CardsEx, m_gameWorld.PileEx.CardsEx );
      m_gameWorld.NextTurnCycle();

      m_turnWinnerPlayerIdx = Util.RuleHelper.IndexOfPlayer( m_gameWorld, winner );
      m_activePlayerIdx = m_turnWinnerPlayerIdx;
      m_state = winner.CardsInHandEx.Count > 0 ? State.BeginTurnCycle : State.EndRoundCycleInit;
    }

    private void DoEndRound()
    {
      OhHell.ScoreBids( m_gameWorld, m_numCards, BID_BONUS, true, false );
      m_gameWorld.NextRound();
      m_roundNumber++;

      m_state = OhHell.EndConditionMet( m_gameWorld, m_hrTarget == RomanianWhistHR.ValueTarget.Points, m_roundNumber >= m_numRounds )
        ? State.EndGame : State.BeginRound;
    }

    private void DoBeginRound()
    {
      // Turn points of every player are zeroed at the start of each round before the deal.
      m_gameWorld.SetAllPlayerPoints( F.PointType.Turn, 0 );

      m_state = State.RoundDealCards;
    }

    private void OnTurnCyclePreparePlayer( IPileEx pile, IPlayerEx player, out bool rbSkip, out bool rbAllowPass )
    {
      // Which cards may be played is worked out again for each player at the start of their turn.
      MarkSelectableCards( m_gameWorld.PileEx, player );

      // Passing and skipping a turn are never allowed in this game.
      rbAllowPass = false;
      rbSkip = false;
    }

    private void DoEndRoundCycleInit()
    {
      // The pause runs before the round end state, so players see the final trick first.
      m_gameWorld.Sleep( F.DelayTypes.EndRoundDelay );

      m_state = State.EndRound;
    }

    private void DoEndGame()
    {
      OhHell.SendEndGameEvents( m_gameWorld, m_hrTarget == RomanianWhistHR.ValueTarget.WinnerTakesAll );
      // Ends the match; the state is not changed afterwards.
      m_gameWorld.EndMatch();
    }
  }
}
