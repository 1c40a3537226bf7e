using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;

namespace BeltaRo.UI.Widgets
{
    /// <summary>
    /// What every widget of one window shares: the device, a sprite batch made from it, the
    /// default font, the content manager and the number of frames a widget takes to move to a new
    /// place.
    /// </summary>
    public class WindowBaseServices
    {
        #region Member Vars:
        GraphicsDevice m_device;
        SpriteBatch m_spriteBatch;
        SpriteFont m_defaultFont;
        ContentManager m_content;
        int m_transitionSteps;
        #endregion

        #region Properties:
        public GraphicsDevice Device { get { return m_device; } }

        /// <summary>
        /// One batch for all the widgets of the window; each widget pairs Begin and End itself in
        /// its Draw.
        /// </summary>
        public SpriteBatch SpriteBatch { get { return m_spriteBatch; } }

        public SpriteFont DefaultFont { get { return m_defaultFont; } }
        public ContentManager Content { get { return m_content; } }

        /// <summary>
        /// Frames a widget takes to move and resize to a new ScreenSpaceRect.
        /// </summary>
        public int TransitionSteps { get { return m_transitionSteps; } }
        #endregion

        public WindowBaseServices(GraphicsDevice device, SpriteFont defaultFont, ContentManager content, int transitionSteps)
        {
            m_device = device;
            m_spriteBatch = new SpriteBatch(device);
            m_defaultFont = defaultFont;
            m_content = content;
            m_transitionSteps = transitionSteps;
        }
    }
}
