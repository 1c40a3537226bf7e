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
    /// One step of the match; the states without a handler yet wait (later issue).
    /// </summary>
    public void Update()
    {
      switch ( m_state )
      {
        case State.BeginRound:
          DoBeginRound();
          break;
        case State.EndRoundCycleInit:
          DoEndRoundCycleInit();
          break;
        case State.EndGame:
          DoEndGame();
          break;
      }
    }

    /// <summary>
    /// A player must follow the suit led when able.
    /// </summary>
    private void MarkSelectableCards( IPileEx pile, IPlayerEx player )
    {
      Util.RuleHelper.MarkCardsThatFollowSuite( pile, player );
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
      // Ends the match; the state is not changed afterwards.
      m_gameWorld.EndMatch();
    }
  }
}
