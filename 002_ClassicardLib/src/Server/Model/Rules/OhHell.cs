using ClassicardLib.Properties;
using ClassicardLib.Shared.Model;
using S = ClassicardLib.Shared;
using F = ClassicardLib.Facade.Model;
using B = ClassicardLib.Server.Model;
using SCR = ClassicardLib.Server.Model.Rules.Concepts;
using Libs.Util.Container;

namespace ClassicardLib.Server.Model.Rules
{
  public partial class OhHell : IRuleSet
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

    private OhHellHR.ValueTrump m_hrValueTrump;
    private OhHellHR.ValueTrumpSelection m_hrTrumpSelection;
    private OhHellHR.ValueRounds m_hrRounds;
    private OhHellHR.ValueTarget m_hrTarget;
    private OhHellHR.ValueScoring m_hrScoring;
    private int m_hrNumJokers;
    private int m_nonTrumpRound;

    /// <summary>
    /// A made bid scores this bonus and a point for each trick.
    /// </summary>
    private const int BID_BONUS = 10;

    /// <summary>
    /// Under the Points target the match ends once a player has this score.
    /// </summary>
    private const int TARGET_POINTS = 100;

    /// <summary>
    /// Jokers rank above every card: the first at this value, the second one above.
    /// </summary>
    private const int JOKER_VALUE = 15;

    /// <summary>
    /// The rounds of the deal table the Rounds rule plays, and the cards of this round.
    /// </summary>
    private int m_numRounds;
    private int m_numCards;

    /// <summary>
    /// Cards dealt per round across 16 rounds: 2 up to 14, then 20, 15 and 10.
    /// </summary>
    private static readonly int[] m_dealArrayNormal
      = new int[] { 2, 3, 4, 5, 6, 7, 8, 9, 10, 11, 12, 13, 14, 20, 15, 10 };

    /// <summary>
    /// Alternative sequence of 16 rounds: five rounds of 11, down to 2, then 4 and 11.
    /// </summary>
    private static readonly int[] m_dealArrayLowHigh
      = new int[] { 11, 11, 11, 11, 11, 10, 9, 8, 7, 6, 5, 4, 3, 2, 4, 11 };

    /// <summary>
    /// Starts on the normal table; both tables have the same round count.
    /// </summary>
    private int[] m_dealArray = m_dealArrayNormal;

    private State m_state;

    public OhHell( IGameWorld world )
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

      m_hrValueTrump = (OhHellHR.ValueTrump)m_houseRules.RuleGet( (int)OhHellHR.Property.Trump );
      m_hrTrumpSelection = (OhHellHR.ValueTrumpSelection)m_houseRules.RuleGet( (int)OhHellHR.Property.TrumpSelection );
      m_hrRounds = (OhHellHR.ValueRounds)m_houseRules.RuleGet( (int)OhHellHR.Property.Rounds );
      m_hrTarget = (OhHellHR.ValueTarget)m_houseRules.RuleGet( (int)OhHellHR.Property.Target );
      m_hrScoring = (OhHellHR.ValueScoring)m_houseRules.RuleGet( (int)OhHellHR.Property.Scoring );
      // The Jokers choice is the number of jokers.
      m_hrNumJokers = m_houseRules.RuleGet( (int)OhHellHR.Property.Jokers );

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
      MarkCardsFollowSuitOrTrump( pile, player, m_trumpSuite, m_hrValueTrump == OhHellHR.ValueTrump.Forced );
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
      m_dealArray = m_hrRounds == OhHellHR.ValueRounds.Reverse ? m_dealArrayLowHigh : m_dealArrayNormal;
      m_numRounds = m_hrRounds == OhHellHR.ValueRounds.Half ? m_dealArray.Length / 2 : m_dealArray.Length;

      BeginBiddingMatch( m_gameWorld );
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
      m_trumpSuite = m_hrTrumpSelection == OhHellHR.ValueTrumpSelection.Spades
        ? F.CardSuite.Spades
        : TurnUpTrump( m_gameWorld, m_hrTrumpSelection == OhHellHR.ValueTrumpSelection.HighDeck );
      SetTrump( m_gameWorld, m_trumpSuite );
      m_state = State.Bidding;
    }

    /// <summary>
    /// Each player bids once, from the left of the dealer; the player there leads the first
    /// trick.
    /// </summary>
    private void DoBidding()
    {
      m_activePlayerIdx = ( m_dealingPlayerIdx + 1 ) % m_NofPlayers;
      ClearBids( m_gameWorld );
      m_bidding.Begin( m_activePlayerIdx, false, OnBiddingPreparePlayer );
      m_state = State.BeginTurnCycle;
    }

    private void OnBiddingPreparePlayer( F.BidReason reason, IPlayerEx player, out bool rbSkip, Util.DynamicBidArray allowedBids )
    {
      rbSkip = false;
      PrepareBids( m_gameWorld, player, m_numCards, false, allowedBids );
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
      ScoreBids( m_gameWorld, m_numCards, BID_BONUS, m_hrScoring == OhHellHR.ValueScoring.Negative, true );
      m_gameWorld.NextRound();
      m_roundNumber++;

      m_state = EndConditionMet( m_gameWorld, m_hrTarget == OhHellHR.ValueTarget.Points, m_roundNumber >= m_numRounds )
        ? State.EndGame : State.BeginRound;
    }

    private void DoBeginRound()
    {
      // Turn points are reset each round so tricks are counted from zero before bidding.
      m_gameWorld.SetAllPlayerPoints( F.PointType.Turn, 0 );
      m_state = State.RoundDealCards;
    }

    private void OnTurnCyclePreparePlayer( IPileEx pile, IPlayerEx player, out bool rbSkip, out bool rbAllowPass )
    {
      // Playable cards are marked per player from the current pile before they choose.
      MarkSelectableCards( m_gameWorld.PileEx, player );

      // Every player must play a card; no pass or skip.
      rbAllowPass = false;
      rbSkip = false;
    }

    private void DoEndRoundCycleInit()
    {
      // The delay comes before switching to the round end state.
      m_gameWorld.Sleep( F.DelayTypes.EndRoundDelay );
      m_state = State.EndRound;
    }

    private void DoEndGame()
    {
      SendEndGameEvents( m_gameWorld, m_hrTarget == OhHellHR.ValueTarget.WinnerTakesAll );
      // Ends the match; the state is not changed afterwards.
      m_gameWorld.EndMatch();
    }

    #region Shared with Romanian Whist and Knockout Whist

    /// <summary>
    /// Every player plays alone and bids for himself; the match total starts at zero and is
    /// shown with the points of the round.
    /// </summary>
    internal static void BeginBiddingMatch( IGameWorld world )
    {
      world.SetToFirstRound();
      world.SetAllPlayerPoints( F.PointType.Round, 0 );
      world.SetAllPlayerState( F.PlayerState.Playing );
      world.SetAllPlayerCardsInHandShowPolicy( B.CardShowPolicy.Show, true );
      world.TeamMgrEx.SetTeamTemplate( F.TeamTemplate.Individuals );
      world.TeamMgrEx.SetBidSharing( F.BidSharing.Individual );

      world.RulesEx.SetPointsDisplayHints( F.DisplayPointsType.Primary, F.PointsDisplayHints.Actual | F.PointsDisplayHints.Cumulative );
      world.RulesEx.SetPointsDisplayHints( F.DisplayPointsType.Secondary, F.PointsDisplayHints.Round );
      world.RulesEx.SetPointsDisplayHints( F.DisplayPointsType.Score, F.PointsDisplayHints.Actual | F.PointsDisplayHints.Cumulative );
    }

    /// <summary>
    /// Turns up the trump from the cards the deal left in the deck, jokers passed over: the suit
    /// of the top card, or with bHighDeck of the highest of as many cards as there are players
    /// (the first of equals).
    /// </summary>
    /// <returns>The trump suit, or CardSuite.Invalid (no trump) when no card is left.</returns>
    internal static F.CardSuite TurnUpTrump( IGameWorld world, bool bHighDeck )
    {
      ICardListEx deck = world.DeckEx.CardsEx;
      int numCards = bHighDeck ? world.PlayerListEx.Count : 1;
      ICardEx best = null;
      for ( int i = 0; i < deck.Count && numCards > 0; i++ )
      {
        if ( deck[i].Suite == F.CardSuite.Joker )
        {
          continue;
        }
        numCards--;
        if ( best == null || deck[i].RuleBasedValue > best.RuleBasedValue )
        {
          best = deck[i];
        }
      }
      return best == null ? F.CardSuite.Invalid : best.Suite;
    }

    /// <summary>
    /// Makes the suit the trump of the round; the jokers become its highest cards, the second
    /// above the first.
    /// </summary>
    internal static void SetTrump( IGameWorld world, F.CardSuite trump )
    {
      world.RulesEx.TrumpSuiteEx = trump;
      IConstArray<ICardEx> cards = world.DeckEx.AllCardsEx;
      int value = JOKER_VALUE;
      for ( int i = 0; i < cards.Count; i++ )
      {
        if ( cards[i].Suite == F.CardSuite.Joker )
        {
          cards[i].RuleBasedValueEx = value++;
          cards[i].RuleBasedSuiteEx = trump == F.CardSuite.Invalid ? F.CardSuite.Joker : trump;
        }
      }
    }

    /// <summary>
    /// Follow suit; with bForced a player who cannot must play a trump when holding one.
    /// </summary>
    internal static void MarkCardsFollowSuitOrTrump( IPileEx pile, IPlayerEx player, F.CardSuite trump, bool bForced )
    {
      F.CardSuite leadingSuite = Util.RuleHelper.LeadingSuite( pile );
      ICardListEx hand = player.CardsInHandEx;
      if ( bForced && leadingSuite != F.CardSuite.Invalid
        && Util.CardListUtil.MarkCardsAsSelectable( hand, c => c.RuleBasedSuite == leadingSuite ) == 0
        && Util.CardListUtil.MarkCardsAsSelectable( hand, c => c.RuleBasedSuite == trump ) > 0 )
      {
        return;
      }
      Util.RuleHelper.MarkCardsThatFollowSuite( pile, player );
    }

    /// <summary>
    /// No one has bid yet this round.
    /// </summary>
    internal static void ClearBids( IGameWorld world )
    {
      for ( int i = 0; i < world.PlayerListEx.Count; i++ )
      {
        world.PlayerListEx[i].BidEx = F.BidType.None;
      }
    }

    /// <summary>
    /// A player may bid from zero to the number of tricks of the round. With bHookLast the last
    /// to bid may not bid what makes all bids add up to that number, so someone must miss.
    /// </summary>
    internal static void PrepareBids( IGameWorld world, IPlayerEx player, int numTricks, bool bHookLast, Util.DynamicBidArray allowedBids )
    {
      int total = 0;
      bool bLast = true;
      for ( int i = 0; i < world.PlayerListEx.Count; i++ )
      {
        IPlayerEx other = world.PlayerListEx[i];
        if ( other == player )
        {
          continue;
        }
        if ( other.BidEx == F.BidType.None )
        {
          bLast = false;
        }
        else
        {
          total += (int)other.BidEx;
        }
      }

      for ( int bid = 0; bid <= numTricks; bid++ )
      {
        if ( !( bHookLast && bLast && total + bid == numTricks ) )
        {
          allowedBids.Add( (F.BidType)bid );
        }
      }
    }

    /// <summary>
    /// A player who took exactly the tricks bid scores bonus and a point a trick; one who missed
    /// scores nothing, or with bNegative loses a point for each trick over or under. The points
    /// of the round (PointType.Turn) join the match total (PointType.Round). Each player gets
    /// UNDERBID (more tricks than bid), RIGHTONBID or OVERBID, GOT_ALL_TRICKS for taking every
    /// trick, and with bBidEvents WIN_BID_TWO or WIN_BID_SIX for making a bid of two or six and
    /// more. (Romanian Whist's GOT_ALL_TRICKS has the same id.)
    /// </summary>
    internal static void ScoreBids( IGameWorld world, int numTricks, int bonus, bool bNegative, bool bBidEvents )
    {
      for ( int i = 0; i < world.PlayerListEx.Count; i++ )
      {
        IPlayerEx player = world.PlayerListEx[i];
        int tricks = player.TricksEx.Count;
        int bid = (int)player.BidEx;
        int points = tricks == bid ? bonus + bid : bNegative ? -System.Math.Abs( tricks - bid ) : 0;
        player.SetPoints( F.PointType.Turn, points );
        player.AddPoints( F.PointType.Round, points );

        world.RulesEx.SendEvent( tricks > bid ? F.Rules.RuleEvent.UNDERBID : tricks == bid ? F.Rules.RuleEvent.RIGHTONBID : F.Rules.RuleEvent.OVERBID, player.Id );
        if ( tricks == numTricks )
        {
          world.RulesEx.SendEvent( F.Rules.RuleEventOhHell.GOT_ALL_TRICKS, player.Id );
        }
        if ( bBidEvents && tricks == bid && bid >= 2 )
        {
          world.RulesEx.SendEvent( bid >= 6 ? F.Rules.RuleEventOhHell.WIN_BID_SIX : F.Rules.RuleEventOhHell.WIN_BID_TWO, player.Id );
        }
      }
    }

    /// <summary>
    /// The match ends after the last round; under the Points target already once a player
    /// reaches TARGET_POINTS.
    /// </summary>
    internal static bool EndConditionMet( IGameWorld world, bool bTargetPoints, bool bLastRoundPlayed )
    {
      return bLastRoundPlayed || ( bTargetPoints && Util.RuleHelper.CheckForScore( world, F.PointType.Round, TARGET_POINTS ) );
    }

    /// <summary>
    /// The highest total wins (a match point and WIN). With bWinnerTakesAll every other player
    /// loses (LOSS); otherwise the lowest loses and the others survive (SURVIVE).
    /// </summary>
    internal static void SendEndGameEvents( IGameWorld world, bool bWinnerTakesAll )
    {
      IConstArray<IPlayerEx> players = world.PlayerListEx;
      int best = int.MinValue;
      int worst = int.MaxValue;
      for ( int i = 0; i < players.Count; i++ )
      {
        best = System.Math.Max( best, players[i].GetPoints( F.PointType.Round ) );
        worst = System.Math.Min( worst, players[i].GetPoints( F.PointType.Round ) );
      }

      for ( int i = 0; i < players.Count; i++ )
      {
        int points = players[i].GetPoints( F.PointType.Round );
        if ( points == best )
        {
          players[i].AddPoints( F.PointType.Match, 1 );
          world.RulesEx.SendEvent( F.Rules.RuleEvent.WIN, players[i].Id );
        }
        else
        {
          world.RulesEx.SendEvent( bWinnerTakesAll || points == worst ? F.Rules.RuleEvent.LOSS : F.Rules.RuleEvent.SURVIVE, players[i].Id );
        }
      }
    }

    #endregion
  }
}
