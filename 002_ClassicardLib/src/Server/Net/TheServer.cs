namespace ClassicardLib.Server.Net
{
    using System;
    using System.Collections.Generic;
    using Libs.Net;
    using Libs.Net.Concepts.Facade;
    using Libs.Net.Concepts.Shared;
    using Libs.Net.Shadow;
    using Libs.Util.Container;
    using Facade.Model;
    using ClassicardLib.Shared.Model;
    using ClassicardLib.Server.Model;

    /// <summary>
    /// Defines and implements the system for the server side of the network implementation
    /// used by the SpadesWorld in communicating game state.
    /// </summary>
    internal partial class TheServer : IServerLobby, IServer
    {
        /// <summary>
        /// Timing values for developer refreshes and the fully connected delay.
        /// </summary>
        private const int DEV_REFRESH_PERIOD = 20;
        private const int DEV_FULLY_CONNECTED_DELAY = 40;

        #region Private Members
        ServerConfig m_serverConfig;
        partial class ConnRecord
        {
            private AIPlayer m_ai;
            private string m_strLastGamerNick;
            private byte m_fakeConnId;
            private bool m_bForceDisconnect;
            private bool m_bHasMetDeveloper;
            private bool m_bAwardedASliceOfHeaven;
            private bool m_bIsPlayingOnDevServer;
            private DateTime m_timestamp;
            private bool m_bIsFullyConnected;

            public IVirtualGamer Gamer { get { return m_gamer; } }

            public AIPlayer AI { get { return m_ai; } }

            public string StrLastGamerNick { get { return m_strLastGamerNick; } }

            /// <summary>
            /// Uses the fake id while no gamer is attached, for example when an AI holds the seat.
            /// </summary>
            public byte ConnId
            {
                get
                {
                    if (null == m_gamer)
                    {
                        return m_fakeConnId;
                    }

                    return m_gamer.ConnId;
                }
                // The setter only changes the fake id; once a gamer is attached, the gamer's own
                // id is returned.
                set { m_fakeConnId = value; }
            }

            public bool ForceDisconnect
            {
                get { return m_bForceDisconnect; }
                set { m_bForceDisconnect = value; }
            }

            public bool HasMetDeveloper
            {
                get { return m_bHasMetDeveloper; }
                set { m_bHasMetDeveloper = value; }
            }

            public bool AwardedASliceOfHeaven
            {
                get { return m_bAwardedASliceOfHeaven; }
                set { m_bAwardedASliceOfHeaven = value; }
            }

            public bool IsPlayingOnDevServer
            {
                get { return m_bIsPlayingOnDevServer; }
                set { m_bIsPlayingOnDevServer = value; }
            }

            /// <summary>
            /// Auto-property without a setter, so it can only be set in a constructor.
            /// </summary>
            public bool IsFullyConnected { get; }

            public ConnRecord(
                IGame game,
                IRuleSetInfo ruleSetInfo,
                int playerIdx,
                int aiThinkDelay
                )
            {
                // Every seat gets its AI up front, so a seat never has no one to play it.
                m_ai = new AIPlayer(game, ruleSetInfo, playerIdx, aiThinkDelay);
                // Starts with no gamer attached, so ConnId returns the fake id, which is 0.
                SetPlayer(null);
                m_fakeConnId = 0;
            }
        }
        ServerShadowClassRegistry m_registry;
        GameWorld m_world;
        List<ConnRecord> m_gamers;
        EventHandler m_eventHandler;
        GameState m_oldState;

        public static object GetServerInfoObject()
        {
            return GameWorld.GetSupportedRuleSets();
        }

        /// <summary>
        /// Stops all AI gamers from doing automatic bids
        /// If true, all AI gamers must have SelectBid, if there bid is pending
        /// </summary>
        bool m_bForceAllToNotReady;

        /// <summary>
        /// Records the time of the last developer refresh
        /// - recorded during loop handling failures
        /// </summary>
        DateTime m_timestamp;

        /// <summary>
        /// Forces server to set dev values the next loop cycle
        /// </summary>
        bool m_bForceDevUpdate;

        /// <summary>
        /// The command a player still has to answer, with its version and start time, used for
        /// timeouts and AFK.
        /// </summary>
        struct CommandInfoRec
        {
            public ICommand Command;
            public int CommandVersion;
            public DateTime StartTime;
            public bool bForcedAFK;
        }

        CommandInfoRec[] m_playerCmds;

        #endregion

        #region IServer members

        public IShadowable GetShadowRoot()
        {
            return m_world;
        }
        public IShadowRegistry GetShadowRegistry()
        {
            return m_registry;
        }

        public IShadowProxyRegistry GetShadowProxyRegistry()
        {
            return m_registry;
        }

        public int GetModelVersion()
        {
            // Model version given to clients; change it whenever the shared model changes.
            return 8;
        }
        #endregion

        #region IServerLobby Members

        public void StartGame()
        {
            m_world.StartGame();
        }

        public void ContinueGame()
        {
            m_world.ContinueGame();
        }

        public void ContinueToLobby()
        {
            m_world.ContinueToLobby();
        }
        #endregion

        #region IServerFactory members

        public void OnConnect(IVirtualGamer gamer)
        {
            // A joining gamer takes over an AI seat first; connection ids are worked out after
            // that.
            ReplaceAIGamer(gamer);

            UpdateConnectionIds();
        }

        public void OnDisconnect(IVirtualGamer gamer)
        {
            // A leaving gamer's seat goes back to an AI so the game can go on.
            ReplaceGamerByAI(gamer);
            UpdateConnectionIds();
        }

        /// <summary>
        /// Seat preference: the same AI as before, then a free AI, and only then one already in
        /// use.
        /// </summary>
        void ReplaceAIGamer(IVirtualGamer gamer)
        {
            // Reconnect to same AI if possible
            if (!ReconnectToSameAI(gamer))
            {
                // Connect to AI not used by another gamer
                if (!ConnectToNotUsedAI(gamer))
                {
                    // Only connect to an AI already connected to a gamer, as last resort
                    ConnectToAI(gamer);
                }
            }
        }
        #endregion
    }
}
