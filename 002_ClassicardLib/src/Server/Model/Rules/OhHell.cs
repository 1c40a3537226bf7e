using ClassicardLib.Properties;
using ClassicardLib.Shared.Model;
using S = ClassicardLib.Shared;
using F = ClassicardLib.Facade.Model;
using B = ClassicardLib.Server.Model;
using SCR = ClassicardLib.Server.Model.Rules.Concepts;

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
      // Ends the match; the state is not changed afterwards.
      m_gameWorld.EndMatch();
    }
  }
}
