/*
 * Shows the current trump suit as an icon with its name, cross-fading from the old icon to the new
 * one when the trump changes. On a change, Update moves the current texture and alpha into the
 * second slot to fade out, while the new texture fades in. Draw paints both slots, old beneath
 * new, at a corner position scaled about the zoom origin.
 */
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
        private SpriteBatch m_spriteBatch;

        private const int ICON_SIZE = 64;

        /// <summary>
        /// The trump of game in the top left corner of a screen of the given size: the suit's
        /// symbol and name, cross-fading when the trump changes.
        /// </summary>
        public ViewSimpleTrump(IGameTextureManager texMgr, SpriteBatch spriteBatch, IGame game, Vector2 screen)
        {
            m_texMgr = texMgr;
            m_spriteBatch = spriteBatch;
            m_game = game;
            m_screen = screen;
            // The icon corner sits 5% of the screen in from the top left, for example at 40, 30 on
            // an 800x600 screen.
            m_X = screen.X * 0.05f;
            m_Y = screen.Y * 0.05f;
            // Invalid at the start, so the first Update with a real trump counts as a change.
            m_currentSuite = m_lastSuite = CardSuite.Invalid;
            m_alpha1 = new TransitionValue(30);
            m_alpha2 = new TransitionValue(30);
            // A zoom factor of 1 about the screen centre leaves the corner in place until Zoom is
            // called.
            m_zoomOrigin = screen / 2;
            m_zoomFactor = 1.0f;
        }

        /// <summary>
        /// Follows the rules' trump suit; a suit without a symbol (no trump) shows nothing.
        /// </summary>
        public void Update()
        {
            CardSuite suite = m_game.Rules != null ? m_game.Rules.TrumpSuite : CardSuite.Invalid;
            if (suite != m_currentSuite)
            {
                m_lastSuite = m_currentSuite;
                m_currentSuite = suite;
                // The outgoing icon fades from the alpha the incoming one had reached, so a change
                // in mid-fade does not jump.
                m_tex2 = m_tex1;
                m_alpha2.ActualValue = m_alpha1.Value;
                m_alpha2.Value = 0.0f;
                m_tex1 = m_texMgr.GetCardSuite(suite);
                m_alpha1.ActualValue = 0.0f;
                m_alpha1.Value = m_tex1 != null ? 1.0f : 0.0f;
            }
            m_alpha1.Update();
            m_alpha2.Update();
        }

        public void Draw()
        {
            // Scales the corner's offset from the zoom origin. With origin (400, 300) and factor
            // 2, the corner (40, 30) moves to (-320, -240), while the icon stays 64 pixels.
            Vector2 pos = m_zoomOrigin + (new Vector2(m_X, m_Y) - m_zoomOrigin) * m_zoomFactor;
            Rectangle rect = new Rectangle((int)pos.X, (int)pos.Y, ICON_SIZE, ICON_SIZE);
            m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            // Slots whose alpha has faded to nearly zero are not drawn.
            if (m_tex2 != null && m_alpha2.Value > 0.001f)
            {
                m_spriteBatch.Draw(m_tex2, rect, new Color(1.0f, 1.0f, 1.0f, m_alpha2.Value));
            }
            if (m_tex1 != null && m_alpha1.Value > 0.001f)
            {
                Color color = new Color(1.0f, 1.0f, 1.0f, m_alpha1.Value);
                m_spriteBatch.Draw(m_tex1, rect, color);
                // The caption is the bid name at BidType.Spades plus the suit's value, centred
                // under the icon in the icon's fade colour.
                string strSuite = NameMgr.GetBidName(BidType.Spades + (int)m_currentSuite);
                m_spriteBatch.DrawString(m_texMgr.FontSmall, strSuite, new Vector2(pos.X + (ICON_SIZE - m_texMgr.FontSmall.MeasureString(strSuite).X) / 2, pos.Y + ICON_SIZE), color);
            }
            m_spriteBatch.End();
        }

	    /// <summary>
	    /// Only stores the values; Draw applies them on its next call.
	    /// </summary>
	    public void Zoom(Vector2 zoomOrigin, float zoomFactor)
	    {
		    m_zoomOrigin = zoomOrigin;
		    m_zoomFactor = zoomFactor;
	    }
    }
}
