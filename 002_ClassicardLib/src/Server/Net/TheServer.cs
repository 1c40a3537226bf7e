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
    using Facade.Model.Rules;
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
            private bool m_bHasMetPlayerThatMetDeveloper;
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

            public bool HasMetPlayerThatMetDeveloper
            {
                get { return m_bHasMetPlayerThatMetDeveloper; }
                set { m_bHasMetPlayerThatMetDeveloper = value; }
            }

            /// <summary>
            /// Set once the gamer has sat here for DEV_FULLY_CONNECTED_DELAY seconds.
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
            /// kept so that the gamer gets this seat back on reconnecting; he keeps the seat's
            /// developer flags too, while another gamer starts without them.
            /// </summary>
            public void SetPlayer(IVirtualGamer gamer)
            {
                m_gamer = gamer;
                m_timestamp = DateTime.Now;
                m_bIsFullyConnected = false;
                if (null != gamer)
                {
                    if (gamer.Gamertag != m_strLastGamerNick)
                    {
                        m_bHasMetDeveloper = false;
                        m_bAwardedASliceOfHeaven = false;
                        m_bIsPlayingOnDevServer = false;
                        m_bHasMetPlayerThatMetDeveloper = false;
                    }
                    m_strLastGamerNick = gamer.Gamertag;
                }
            }

            /// <returns>True when the gamer has just become fully connected.</returns>
            public bool UpdateFullyConnected(DateTime now)
            {
                if (null == m_gamer || m_bIsFullyConnected
                    || (now - m_timestamp).TotalSeconds < DEV_FULLY_CONNECTED_DELAY)
                {
                    return false;
                }
                m_bIsFullyConnected = true;
                return true;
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
            UpdateDeveloper();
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

        /// <summary>
        /// Every DEV_REFRESH_PERIOD seconds, and as soon as a gamer is fully connected, the fully
        /// connected gamers are looked at, and each gamer gets each developer event once: meeting
        /// a developer, playing on the server of a developer host (the gamer with the lowest
        /// connection id) and meeting a player who has met a developer. An invisible developer
        /// counts as none there; a developer, invisible or not, gets no events.
        /// </summary>
        void UpdateDeveloper()
        {
            DateTime now = DateTime.Now;
            foreach (ConnRecord rec in m_gamers)
            {
                if (rec.UpdateFullyConnected(now))
                {
                    m_bForceDevUpdate = true;
                }
            }
            if (!m_bForceDevUpdate && (now - m_timestamp).TotalSeconds < DEV_REFRESH_PERIOD)
            {
                return;
            }
            m_bForceDevUpdate = false;
            m_timestamp = now;

            bool[] isDeveloper = new bool[m_gamers.Count];
            bool bMeetsDeveloper = false;
            int host = -1;
            for (int i = 0; i < m_gamers.Count; i++)
            {
                IPlayer player = m_world.Players[i];
                isDeveloper[i] = m_gamers[i].IsFullyConnected && player.IsDeveloper && !player.IsInvisible;
                bMeetsDeveloper |= isDeveloper[i];
                if (null != m_gamers[i].Gamer && (host < 0 || m_gamers[i].ConnId < m_gamers[host].ConnId))
                {
                    host = i;
                }
            }

            for (int i = 0; i < m_gamers.Count; i++)
            {
                ConnRecord rec = m_gamers[i];
                if (!rec.IsFullyConnected || m_world.Players[i].IsDeveloper)
                {
                    continue;
                }
                rec.IsPlayingOnDevServer = isDeveloper[host];
                if (bMeetsDeveloper && !rec.HasMetDeveloper)
                {
                    rec.HasMetDeveloper = true;
                    m_world.RulesEx.SendEvent(RuleEvent.THE_CAKE_IS_REAL, m_world.Players[i].Id);
                }
                if (rec.IsPlayingOnDevServer && !rec.AwardedASliceOfHeaven)
                {
                    rec.AwardedASliceOfHeaven = true;
                    m_world.RulesEx.SendEvent(RuleEvent.A_SLICE_OF_HEAVEN, m_world.Players[i].Id);
                }
            }

            for (int i = 0; i < m_gamers.Count; i++)
            {
                ConnRecord rec = m_gamers[i];
                if (!rec.IsFullyConnected || m_world.Players[i].IsDeveloper || rec.HasMetPlayerThatMetDeveloper)
                {
                    continue;
                }
                for (int j = 0; j < m_gamers.Count; j++)
                {
                    if (j != i && m_gamers[j].IsFullyConnected && m_gamers[j].HasMetDeveloper)
                    {
                        rec.HasMetPlayerThatMetDeveloper = true;
                        m_world.RulesEx.SendEvent(RuleEvent.THERE_MIGHT_BE_CAKE, m_world.Players[i].Id);
                        break;
                    }
                }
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
                    player.SetPlayerInfo(bIsAI, rec.ConnId, !bIsAI && Libs.Util.Dev.IsValidDeveloperName(rec.Gamer.Gamertag));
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
