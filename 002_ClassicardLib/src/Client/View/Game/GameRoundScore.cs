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
        /// Places the score texts for the current teams; written with the score screen.
        /// </summary>
        partial void LayoutText();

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
