using ClassicardLib.Facade.Model;
using Libs.Net.Concepts.Facade;
using Libs.Render.Particles;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BeltaRo;
using BeltaRo.Render;
using BeltaRo.Transition;
using BeltaRo.UI.Widgets;
#if EXTRASOUNDEFFECTS
using Microsoft.Xna.Framework.Input.Touch;
#endif
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using BeltaRo.Input;
using Libs.UI;
using ClassicardLib.Shared.Model;
using ViewStrings = ClassicardLib.Properties.Strings;

namespace ClassicardLib.Client.View.Game
{
    internal partial class GameRoundScore
    {
        #region ctor

        private const int NUMBER_WIDTH = 80;
        private const int NUMBER_HEIGHT = 128;
        private const int EXTRA_SAFE = NUMBER_WIDTH / 4;
        private const int FONT_YDOWN_ADJUST = 3;
        private const int BUTTON_SIZE = 40;

        private byte m_connId;
        private FullscreenDim m_fullscreenDim;
        private PlayerScoreHUD[] m_playerScoreHUD;
        private IGameTextureManager m_texMgr;
        private IGame m_game;
        private TransitionVector4 m_color;
        private TransitionVector4 m_colorAltButtons;
        private Rectangle m_safeArea;
        private bool m_bShowScore;
        private bool m_bForcedShowScore;
        private int[] m_playerOrder;
        private BlackBar m_blackBar;
        private bool m_bIsSinglePlayer;
        private int m_teamConfigurationId;

        /// <summary>
        /// How long the score shows after a round: while the next one is dealt.
        /// </summary>
        private const int ROUND_SCORE_TICKS = 180;
        private const int ROW_HEIGHT = 48;

        private SpriteBatch m_spriteBatch;
        private List<ITeam> m_teams = new List<ITeam>();
        private int m_forcedTicks;

        /// <summary>
        /// The score screen of game as the connection connId sees it, over the dimmed table: shown
        /// for a while after each round, on demand, and at the end of the match until the single
        /// player (or the host) goes on, to another match or back to the lobby.
        /// </summary>
        public GameRoundScore(GameBaseServices baseServices, IGame game, byte connId, PlayerScoreHUD[] playerScoreHUD, FullscreenDim fullscreenDim, Rectangle safeArea)
        {
            m_texMgr = baseServices.TexMgr;
            m_spriteBatch = baseServices.SpriteBatch;
            m_game = game;
            m_connId = connId;
            m_playerScoreHUD = playerScoreHUD;
            m_fullscreenDim = fullscreenDim;
            m_safeArea = safeArea;
            m_bIsSinglePlayer = game.IsSinglePlayer;
            m_teamConfigurationId = -1;
            m_blackBar = new BlackBar(baseServices.Device);
            m_blackBar.Height = BUTTON_SIZE + EXTRA_SAFE;
            m_blackBar.Position = new Vector3(0, baseServices.Device.Viewport.Height / 2 - (safeArea.Bottom - m_blackBar.Height / 2), 0);
            m_color = new TransitionVector4(20);
            m_game.OnRoundEnd += OnRoundEnd;
        }

        public void Dispose()
        {
            m_game.OnRoundEnd -= OnRoundEnd;
        }

        private void OnRoundEnd(object sender)
        {
            m_bForcedShowScore = true;
            m_forcedTicks = ROUND_SCORE_TICKS;
        }

        /// <summary>
        /// Up after a round, on demand, or at the end of the match.
        /// </summary>
        public bool IsVisible
        {
            get { return m_bShowScore || m_bForcedShowScore || m_game.State == GameState.MatchEnded; }
        }

        /// <summary>
        /// The single player, or in a multiplayer game the host, chooses how to go on.
        /// </summary>
        private bool MayContinue
        {
            get { return m_game.State == GameState.MatchEnded && (m_bIsSinglePlayer || GameLobby.IsHost(m_game, m_connId)); }
        }

        public void Update()
        {
            if (m_bForcedShowScore && --m_forcedTicks <= 0)
            {
                m_bForcedShowScore = false;
            }
            m_color.Value = new Vector4(1, 1, 1, IsVisible ? 1 : 0);
            m_color.Update();
            if (IsVisible)
            {
                UpdateTeams(true);
            }
        }

        /// <summary>
        /// At the end of the match: A plays another match, X (multiplayer) goes back to the lobby.
        /// </summary>
        public bool OnButtonStatusChanged(VirtualButtons btn, bool bPressed)
        {
            if (!MayContinue)
            {
                return false;
            }
            if (bPressed && btn == VirtualButtons.BtnA)
            {
                m_game.GameLobby.ContinueGame();
            }
            else if (bPressed && btn == VirtualButtons.X && !m_bIsSinglePlayer)
            {
                m_game.GameLobby.ContinueToLobby();
            }
            return true;
        }

        /// <summary>
        /// The teams in the score board's order, best first.
        /// </summary>
        private void LayoutText()
        {
            m_teams.Clear();
            List<int> order = new List<int>();
            for (int i = 0; i < m_game.ScoreBoard.Teams.Count; i++)
            {
                ITeam team = m_game.ScoreBoard.Teams[i];
                m_teams.Add(team);
                for (int j = 0; j < team.Members.Count; j++)
                {
                    order.Add(team.Members[j].Id);
                }
            }
            m_playerOrder = order.ToArray();
        }

        /// <summary>
        /// The caption (match score, or final score once the match is over), a row per team with
        /// its name (the players' names; "Your Team"/"Their Team" for teams of more) and points,
        /// and the buttons to go on.
        /// </summary>
        public void Draw()
        {
            float alpha = m_color.Value.W;
            if (alpha < 0.001f)
            {
                return;
            }
            RulesBase rules = m_game.Rules as RulesBase;
            Color color = new Color(1.0f, 1.0f, 1.0f, alpha);
            SpriteFont font = m_texMgr.Font;
            int x = m_safeArea.X + m_safeArea.Width / 4;
            int y = m_safeArea.Y + m_safeArea.Height / 6;
            m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            m_spriteBatch.DrawString(m_texMgr.FontBig, m_game.State == GameState.MatchEnded ? ViewStrings.TEXT_FINAL_SCORE : ViewStrings.TEXT_MATCH_SCORE, new Vector2(x, y), color);
            foreach (ITeam team in m_teams)
            {
                y += ROW_HEIGHT;
                string strName = string.Empty;
                for (int j = 0; j < team.Members.Count; j++)
                {
                    strName += (j > 0 ? " & " : string.Empty) + m_playerScoreHUD[team.Members[j].Id].PlayerName;
                }
                if (team.Members.Count > 1)
                {
                    strName = (team.IsMember(LocalPlayerId) ? ViewStrings.TEXT_YOUR_TEAM : ViewStrings.TEXT_THEIR_TEAM) + ": " + strName;
                }
                string strPoints = (rules != null && team.Members.Count > 0) ? PlayerScoreHUD.PointsText(team.Members[0], rules.DisplayPointsHintsScore) : string.Empty;
                m_spriteBatch.DrawString(font, strName, new Vector2(x, y), color);
                m_spriteBatch.DrawString(font, strPoints, new Vector2(x + m_safeArea.Width / 2 - font.MeasureString(strPoints).X, y), color);
            }
            m_spriteBatch.End();

            if (MayContinue)
            {
                m_blackBar.Alpha = alpha * 0.6f;
                m_blackBar.Draw();
                GameLobby.DrawButtons(m_spriteBatch, m_texMgr, m_blackBar.ScreenSpaceRect, m_safeArea.X, alpha, ButtonTexture.A, ViewStrings.TEXT_CONTINUE_GAME,
                    ButtonTexture.X, m_bIsSinglePlayer ? null : ViewStrings.TEXT_LOBBY);
            }
        }

        private int LocalPlayerId
        {
            get
            {
                for (int i = 0; i < m_game.Players.Count; i++)
                {
                    if (m_game.Players[i].ConnId == m_connId)
                    {
                        return m_game.Players[i].Id;
                    }
                }
                return -1;
            }
        }

        #endregion

        #region particle effects

        private const int EXPLOSION_PS_COUNT = 4;
        private const int EXPLOSION_DELAY = 45;
        private const int SPAWN_X = 440;
        private const int SPAWN_Y = 160;
        private ParticleSystemManager m_particleMgr;
        private IParticleSystem[] m_ps;
        private int[] m_psSpawnDelay;
        private Vector2[] m_psSpawnPosMod;
        private IParticleSystem m_psSymbol;

        #endregion

        #region public

        public bool ShowScore
        {
            get
            {
                return m_bShowScore;
            }
            set
            {
                m_bShowScore = value;
            }
        }

        #endregion

        #region private

        private Point ToScreenSpace(ref Viewport viewport, Vector3 vec)
        {
            return new Point(
                (int)(vec.X + viewport.Width / 2),
                (int)(viewport.Height / 2 - (vec.Y + 30)));
        }

        private void UpdateTeams(bool bForceUpdate)
        {
            if (bForceUpdate || m_game.TeamMgr.ConfigurationId != m_teamConfigurationId)
            {
                m_teamConfigurationId = m_game.TeamMgr.ConfigurationId;
                LayoutText();
            }
        }

        #endregion
    }
}
