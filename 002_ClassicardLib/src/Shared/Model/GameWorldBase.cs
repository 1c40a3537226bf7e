namespace ClassicardLib.Shared.Model
{
    using System;
    using Facade.Model;
    using Libs.Net.Concepts.Shared;
    using Libs.Net.Shadow;
    using Libs.Util.Container;
    using Libs.Net.Concepts.Facade;

    /// <summary>
    /// Defines the client/server shared state of the SpadesWorld.  Maintains
    /// the device for predictive script logic on both the client and server.
    /// </summary>
    /// <remarks>
    /// Must not contain code that is either client, or server only
    /// </remarks>
    public abstract partial class GameWorldBase : IGame, IShadowable, IGameState
    {
        /// <summary>
        /// No more than eight players.
        /// </summary>
        private const int MAX_PLAYERS = 8;

        #region Constructors

        /// <summary>
        /// Deserialization Constructor.
        /// </summary>
        public GameWorldBase(ShadowConstructorOnly v)
        {
            m_players = new DynamicArrayEx<IPlayer>(MAX_PLAYERS);
        }

        /// <summary>
        /// Default Constructor.
        /// </summary>
        public GameWorldBase()
        {
            m_players = new DynamicArrayEx<IPlayer>(MAX_PLAYERS);
            // Only the default constructor resets; the deserialization constructor leaves state to
            // the incoming data.
            SetToDefaults();
        }

        /// <summary>
        /// Reset to default construction data.
        /// </summary>
        /// <remarks>Called by server between games, when receiving new requests</remarks>
        public virtual void SetToDefaults()
        {
            // order here matters in relation to code in Ruleset derives SetToDefaults!
            if (null != m_players)
            {
                // Players are reset first, then rules, then deck; derived rule sets depend on this
                // order, so keep it.
                m_players.SetToDefaults();
            }

            if (null != m_rules)
            {
                m_rules.SetToDefaults();
            }

            if (null != m_deck)
            {
                m_deck.SetToDefaults();
            }
        }
        #endregion

        #region Protected Methods

        /// <summary>
        /// Any exception thrown by a handler is swallowed, so a failing listener cannot stop the
        /// round from ending.
        /// </summary>
        protected void SendOnRoundEnd()
        {
            try
            {
                if (OnRoundEnd != null)
                {
                    OnRoundEnd(this);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Handler exceptions are swallowed, as with the round-end event.
        /// </summary>
        protected void SendOnTurnCycleEnd()
        {
            try
            {
                if (OnTurnCycleEnd != null)
                {
                    OnTurnCycleEnd(this);
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Handler exceptions are swallowed, as with the other game events.
        /// </summary>
        protected void SendOnMatchEnd()
        {
            try
            {
                if (OnMatchEnd != null)
                {
                    OnMatchEnd(this);
                }
            }
            catch (System.Exception)
            {
            }
        }
        #endregion

        #region Client (Informational,SkipAnimation,AllowGameplay) Access
        /// <summary>
        /// Set on both sides but only client code reads it.
        /// </summary>
        bool m_bIsSinglePlayer;

        /// <remarks>Variable is shared between server and client, but is only accessed by client code</remarks>
        public bool IsSinglePlayer
        {
            get { return m_bIsSinglePlayer; }
            set { m_bIsSinglePlayer = value; }
        }

        #endregion

        #region IHandshakeWorld Core Members

        /// <include file='IGame.xdoc' path='IGame/State/*'/>
        protected GameState m_gameState;
        public GameState State { get { return m_gameState; } }

        /// <include file='IGame.xdoc' path='IGame/Rules/*'/>
        protected RulesBase m_rules;
        public IRules Rules { get { return m_rules; } }

        /// <include file='IGame.xdoc' path='IGame/Deck/*'/>
        protected DeckBase m_deck;
        public IDeck Deck { get { return m_deck; } }

        /// <include file='IGame.xdoc' path='IGame/Players/*'/>
        protected DynamicArrayEx<IPlayer> m_players;
        public IConstArray<IPlayer> Players { get { return m_players; } }

        /// <summary>
        /// Gives a view of the players as their PlayerBase type.
        /// </summary>
        DynamicArrayWrapper<PlayerBase, IPlayer> m_playersWrapper;

        /// <include file='IGame.xdoc' path='IGame/Pile/*'/>
        protected PileBase m_pile;
        public IPile Pile { get { return m_pile; } }

        /// <include file='IGame.xdoc' path='IGame/TeamMgr/*'/>
        ITeamMgr m_teamMgr;
        public ITeamMgr TeamMgr
        {
            get { return m_teamMgr; }
            set { m_teamMgr = value; }
        }

        /// <include file='IGame.xdoc' path='IGame/ScoreBoard/*'/>
        IScoreBoard m_scoreBoard;
        public IScoreBoard ScoreBoard
        {
            get { return m_scoreBoard; }
            set { m_scoreBoard = value; }
        }

        /// <include file='IGame.xdoc' path='IGame/GameLobby/*'/>
        IGameLobby m_gameLobby;
        public IGameLobby GameLobby
        {
            get { return m_gameLobby; }
            set { m_gameLobby = value; }
        }

        /// <include file='IGame.xdoc' path='IGame/AwardInfoMgr/*'/>
        IAwardInfoMgr m_awardInfoMgr;
        public IAwardInfoMgr AwardInfoMgr
        {
            get { return m_awardInfoMgr; }
            set { m_awardInfoMgr = value; }
        }

        /// <include file='IGame.xdoc' path='IGame/Round/*'/>
        protected int m_round;
        public int Round { get { return m_round; } }

        /// <include file='IGame.xdoc' path='IGame/TurnCycle/*'/>
        protected int m_turnCycle;
        public int TurnCycle { get { return m_turnCycle; } }

        /// <include file='IGame.xdoc' path='IGame/Turn/*'/>
        protected int m_turn;
        public int Turn { get { return m_turn; } }

        /// <include file='IGame.xdoc' path='IGame/ResponseTimeLimit/*'/>
        int m_responseTimeLimit;
        public int ResponseTimeLimit
        {
            get { return m_responseTimeLimit; }
            set { m_responseTimeLimit = value; }
        }
        #endregion

        #region 'Client' Process Access Methods

        /// <include file='IGame.xdoc' path='IGame/GameInProcess/*'/>
        protected int m_match;

        /// <include file='IGame.xdoc' path='IGame/OnRoundEnd/*'/>
        public event DOnRoundEnd OnRoundEnd;
        /// <include file='IGame.xdoc' path='IGame/OnTurnCycleEnd/*'/>
        public event DOnTurnCycleEnd OnTurnCycleEnd;
        /// <include file='IGame.xdoc' path='IGame/OnMatchEnd/*'/>
        public event DOnMatchEnd OnMatchEnd;
        #endregion

        #region ITaggable Members

        /// <include file='ITaggable.xdoc' path='ITaggable/Tag/*'/>
        object m_tag;
        public object Tag
        {
            get { return m_tag; }
            set { m_tag = value; }
        }
        #endregion

        #region IShadowable Members

        /// <include file='IShadowable.xdoc' path='IShadowable/SYS_Tag/*'/>
        ShadowTag m_shadowTag;
        public ShadowTag SYS_Tag
        {
            get { return m_shadowTag; }
            set { m_shadowTag = value; }
        }

        /// <include file='IShadowable.xdoc' path='IShadowable/Serialize/*'/>
        public void Serialize(IShadowWriter writer, bool bIsClassFieldScan)
        {
            // The values first, then the references to the rest of the model.
            writer.Write(m_gameState);
            writer.Write(m_bIsSinglePlayer);
            writer.Write(m_round);
            writer.Write(m_turnCycle);
            writer.Write(m_turn);
            writer.Write(m_match);
            writer.Write(m_responseTimeLimit);
            writer.Write(m_rules);
            writer.Write(m_deck);
            m_players.Serialize(writer);
            writer.Write(m_pile);
            writer.Write(m_teamMgr);
            writer.Write(m_scoreBoard);
            writer.Write(m_gameLobby);
            writer.Write(m_awardInfoMgr);
        }

        /// <include file='IShadowable.xdoc' path='IShadowable/Deserialize/*'/>
        public void Deserialize(IShadowReader reader)
        {
            reader.Read(out m_gameState);
            reader.Read(out m_bIsSinglePlayer);
            reader.Read(out m_round);
            reader.Read(out m_turnCycle);
            reader.Read(out m_turn);
            reader.Read(out m_match);
            reader.Read(out m_responseTimeLimit);
            reader.Read(out m_rules);
            reader.Read(out m_deck);
            m_players.Deserialize(reader);
            reader.Read(out m_pile);
            reader.Read(out m_teamMgr);
            reader.Read(out m_scoreBoard);
            reader.Read(out m_gameLobby);
            reader.Read(out m_awardInfoMgr);
        }

        #endregion

        #region IDeserializationTrigger Members

        /// <include file='IDeserializationTrigger.xdoc' path='IDeserializationTrigger/DeserializationComplete/*'/>
        public void DeserializationComplete() { }

        #endregion
    }
}
