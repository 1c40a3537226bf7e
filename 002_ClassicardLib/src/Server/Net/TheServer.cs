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
            private IVirtualGamer m_gamer;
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
            /// Kept in m_bIsFullyConnected.
            /// </summary>
            public bool IsFullyConnected { get { return m_bIsFullyConnected; } set { m_bIsFullyConnected = value; } }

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

            /// <summary>
            /// Seats a gamer, or with null gives the seat back to its AI. The last gamer's nick is
            /// kept so that the gamer gets this seat back on reconnecting.
            /// </summary>
            public void SetPlayer(IVirtualGamer gamer)
            {
                m_gamer = gamer;
                if (null != gamer)
                {
                    m_strLastGamerNick = gamer.Gamertag;
                }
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

        /// <summary>
        /// Builds the game world for the configured rule set and gives every seat its AI.
        /// </summary>
        public TheServer(ServerConfig serverConfig)
        {
            m_serverConfig = serverConfig;
            m_registry = new ServerShadowClassRegistry();
            m_world = new GameWorld(serverConfig, this);

            // The config gives the think delay in ms; the server counts in updates, 60 a second.
            int aiThinkDelay = serverConfig.GetDelay(DelayTypes.AIThinkDelay) * 60 / 1000;
            int seatCount = m_world.Players.Count;
            m_gamers = new List<ConnRecord>(seatCount);
            for (int i = 0; i < seatCount; i++)
            {
                m_gamers.Add(new ConnRecord(m_world, serverConfig.InitialRuleSet, i, aiThinkDelay));
            }
            m_playerCmds = new CommandInfoRec[seatCount];

            UpdateConnectionIds();
        }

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

        /// <summary>
        /// One frame of the server: kicked gamers are let go, the game world takes its step, then
        /// each seat whose command has waited too long is handed to its AI and the AIs answer.
        /// In single player the match starts without waiting in the lobby.
        /// </summary>
        public void Update()
        {
            // A single player has no one to wait for in the lobby, so the match starts at once.
            if (m_serverConfig.IsSinglePlayer && m_world.State == GameState.Lobby)
            {
                StartGame();
            }

            DisconnectKickedGamers();

            m_world.Update();

            // The world's resets clear the players' AI flags; the seats write them back.
            UpdateConnectionIds();
            UpdateCommandTimeouts();
            UpdateAIs();
        }
        #endregion

        #region Update

        /// <summary>
        /// Kicks are carried out here, outside the call that asked for them.
        /// </summary>
        void DisconnectKickedGamers()
        {
            foreach (ConnRecord rec in m_gamers)
            {
                if (rec.ForceDisconnect)
                {
                    rec.ForceDisconnect = false;
                    if (null != rec.Gamer)
                    {
                        // OnDisconnect follows and gives the seat back to the AI.
                        rec.Gamer.Disconnect();
                    }
                }
            }
        }

        /// <summary>
        /// Times each seat's pending command. When a gamer lets the response time limit (seconds,
        /// 0 for none) run out, the command is handed to the AI and the player is set AFK.
        /// </summary>
        void UpdateCommandTimeouts()
        {
            int timeLimit = m_world.ResponseTimeLimit;
            DateTime now = DateTime.Now;
            for (int i = 0; i < m_playerCmds.Length; i++)
            {
                IPlayer player = m_world.Players[i];
                ICommand cmd = player.GetPendingCommand();
                if (cmd != m_playerCmds[i].Command
                    || (null != cmd && cmd.CommandVersion != m_playerCmds[i].CommandVersion))
                {
                    m_playerCmds[i].Command = cmd;
                    m_playerCmds[i].CommandVersion = null != cmd ? cmd.CommandVersion : 0;
                    m_playerCmds[i].StartTime = now;
                    m_playerCmds[i].bForcedAFK = false;
                }

                if (null == cmd || cmd.IsLocked || timeLimit <= 0
                    || null == m_gamers[i].Gamer || player.IsAFK)
                {
                    continue;
                }

                if ((now - m_playerCmds[i].StartTime).TotalSeconds >= timeLimit)
                {
                    cmd.SYS_AskAI();
                    player.SYS_SetAFK(true);
                    m_playerCmds[i].bForcedAFK = true;
                }
            }
        }

        /// <summary>
        /// The AI answers for seats without a gamer, for AFK players and for commands handed to it;
        /// a command whose time ran out is answered at once.
        /// </summary>
        void UpdateAIs()
        {
            for (int i = 0; i < m_gamers.Count; i++)
            {
                ConnRecord rec = m_gamers[i];
                IPlayer player = m_world.Players[i];
                ICommand cmd = player.GetPendingCommand();
                if (null == rec.Gamer || player.IsAFK || (null != cmd && cmd.AskAI))
                {
                    rec.AI.Enable();
                }
                else
                {
                    rec.AI.Disable();
                }
                rec.AI.Update(m_playerCmds[i].bForcedAFK);
            }
        }
        #endregion

        #region IServerLobby Members

        /// <summary>
        /// Moves the gamer fromPlayerConnId to the seat toPlayerIdx, if an AI holds that seat; the
        /// AI takes the seat left behind.
        /// </summary>
        public void SelectSeat(byte connId, byte fromPlayerConnId, int toPlayerIdx)
        {
            ConnRecord from = FindGamer(fromPlayerConnId);
            if (null == from || toPlayerIdx < 0 || toPlayerIdx >= m_gamers.Count
                || null != m_gamers[toPlayerIdx].Gamer)
            {
                return;
            }

            m_gamers[toPlayerIdx].SetPlayer(from.Gamer);
            from.SetPlayer(null);
            UpdateConnectionIds();
        }

        /// <summary>
        /// Marks the gamer to be disconnected on the next update; nobody kicks himself.
        /// </summary>
        public void KickPlayer(byte connId, byte kickPlayerConnId)
        {
            ConnRecord rec = FindGamer(kickPlayerConnId);
            if (null != rec && connId != kickPlayerConnId)
            {
                rec.ForceDisconnect = true;
            }
        }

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

        /// <summary>
        /// A returning gamer gets the seat he had, if its AI still holds it.
        /// </summary>
        bool ReconnectToSameAI(IVirtualGamer gamer)
        {
            foreach (ConnRecord rec in m_gamers)
            {
                if (null == rec.Gamer && rec.StrLastGamerNick == gamer.Gamertag)
                {
                    rec.SetPlayer(gamer);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Takes the first seat that no gamer holds or has held, so that a seat left stays kept
        /// for its gamer's return.
        /// </summary>
        bool ConnectToNotUsedAI(IVirtualGamer gamer)
        {
            foreach (ConnRecord rec in m_gamers)
            {
                if (null == rec.Gamer && null == rec.StrLastGamerNick)
                {
                    rec.SetPlayer(gamer);
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The first free seat another gamer has left; with every seat held, the newcomer takes
        /// the last seat, whose gamer is left watching.
        /// </summary>
        void ConnectToAI(IVirtualGamer gamer)
        {
            ConnRecord seat = m_gamers.Find(rec => null == rec.Gamer);
            if (null == seat && m_gamers.Count > 0)
            {
                seat = m_gamers[m_gamers.Count - 1];
            }
            if (null != seat)
            {
                seat.SetPlayer(gamer);
            }
        }

        /// <summary>
        /// The seat of a leaving gamer goes back to its AI.
        /// </summary>
        void ReplaceGamerByAI(IVirtualGamer gamer)
        {
            ConnRecord rec = FindGamer(gamer.ConnId);
            if (null != rec)
            {
                rec.SetPlayer(null);
            }
        }

        /// <summary>
        /// Writes each seat's connection id and whether the AI plays it into the model's player.
        /// </summary>
        void UpdateConnectionIds()
        {
            for (int i = 0; i < m_gamers.Count; i++)
            {
                ConnRecord rec = m_gamers[i];
                Player player = (Player)m_world.PlayerListEx[i];
                bool bIsAI = null == rec.Gamer;

                // Rewriting an unchanged seat would clear that player's AFK state.
                if (player.IsAIControlled != bIsAI || (!bIsAI && player.ConnId != rec.ConnId))
                {
                    player.SetPlayerInfo(bIsAI, rec.ConnId, false);
                }
            }
        }

        /// <returns>The seat of the gamer with that connection id, or null.</returns>
        ConnRecord FindGamer(byte connId)
        {
            foreach (ConnRecord rec in m_gamers)
            {
                if (null != rec.Gamer && rec.Gamer.ConnId == connId)
                {
                    return rec;
                }
            }
            return null;
        }
        #endregion
    }
}
