using ClassicardLib.Client.View.Game;
using ClassicardLib.Facade.Model;
using Libs.Render;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using BeltaRo.Transition;
using Libs.Util.Rumble;
using Libs.Render.Particles;

namespace ClassicardLib.Client.View.Game
{
    /// <summary>
    /// Shows the current trump suit, fading between two textures with two alpha values.
    /// </summary>
    internal class ViewSimpleTrump
    {
        private ClassicardLib.Facade.Model.IGame m_game;
        private Vector2 m_screen;
        private IGameTextureManager m_texMgr;
        private float m_X, m_Y;
        private CardSuite m_currentSuite;
        private CardSuite m_lastSuite;
        private int m_alphaVisible;
        private TransitionValue m_alpha1, m_alpha2;
        private Texture2D m_tex1, m_tex2;
        private Vector2 m_zoomOrigin;
        private float m_zoomFactor;
        private ParticleSystemManager m_particleMgr;

	    /// <summary>
	    /// Only stores the zoom origin and factor; nothing is redrawn here.
	    /// </summary>
	    public void Zoom(Vector2 zoomOrigin, float zoomFactor)
	    {
		    m_zoomOrigin = zoomOrigin;
		    m_zoomFactor = zoomFactor;
	    }
    }
}
