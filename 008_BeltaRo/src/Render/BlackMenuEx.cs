using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BeltaRo.Render
{
    /// <summary>
    /// The BlackMenu nine-slice panel, placed by a screen rectangle instead of a centre in world
    /// space. As with BlackMenu, a side shorter than twice the 16-pixel corner is drawn at that
    /// minimum, from the same top-left corner.
    /// </summary>
    public class BlackMenuEx
    {
        #region Member Vars:
        BlackMenu m_menu;
        int m_screenWidth;
        int m_screenHeight;
        #endregion

        #region Properties:
        public float Alpha { get { return m_menu.Alpha; } set { m_menu.Alpha = value; } }

        /// <summary>
        /// Gets or sets the panel's rectangle in screen pixels.
        /// </summary>
        public Rectangle ScreenSpaceRect
        {
            get { return m_menu.ScreenSpaceRect; }
            set
            {
                m_menu.Width = value.Width;
                m_menu.Height = value.Height;
                // Back from the top-left corner to the centre BlackMenu is placed by: world space
                // has its origin at the screen centre and y up. The halves are BlackMenu's own
                // integer halves, so the corner comes out exactly at value.X, value.Y.
                int halfWidth = m_menu.Width / 2;
                int halfHeight = m_menu.Height / 2;
                m_menu.Position = new Vector3(
                    value.X + halfWidth - m_screenWidth * 0.5f,
                    m_screenHeight * 0.5f - value.Y - halfHeight,
                    0.0f);
            }
        }
        #endregion

        public BlackMenuEx(GraphicsDevice device, Texture2D texMenu)
        {
            m_menu = new BlackMenu(device, texMenu);
            Viewport viewport = device.Viewport;
            m_screenWidth = viewport.Width;
            m_screenHeight = viewport.Height;
        }

        public void Draw()
        {
            m_menu.Draw();
        }
    }
}
