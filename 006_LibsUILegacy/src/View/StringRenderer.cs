/*
 * Draws one string with a one-pixel black drop shadow through the shared SpriteBatch, at the
 * transparency set by Alpha. Each call opens and closes its own batch.
 */
using Microsoft.Xna.Framework.Graphics;
using Libs.UI.Legacy;

namespace Libs.UI.Legacy.View
{
    public class StringRenderer<T> where T : ViewBaseServices
    {
        T m_baseServices;
        private GraphicsDevice m_device;
        private SpriteFont m_font;
        private float m_alpha;
        private Color m_colorBlack;

        public StringRenderer( T baseServices )
        {
            m_baseServices = baseServices;
            m_device = baseServices.Device;
            m_colorBlack = new Color( 0, 0, 0, 0 );
            m_font = baseServices.UITexMgr.Font;
        }

        public float Alpha
        {
            get
            {
                return m_alpha;
            }
            set
            {
                m_alpha = value;
            }
        }

        public SpriteFont Font
        {
            get
            {
                return m_font;
            }
        }

        public void RenderString(
            string inputString
            , int xOffset
            , int yOffset
            , Color color )
        {
            SpriteBatch spriteBatch = m_baseServices.SpriteBatch;

            spriteBatch.Begin( SpriteBlendMode.AlphaBlend
                             , SpriteSortMode.Deferred
                             , SaveStateMode.None );

            string strToRender = inputString;

            // Alpha maps onto the byte alpha channel: 0.5 gives 127 after truncation. Alpha starts
            // at 0, so text stays invisible until it is set. color is a struct copy, so the
            // caller's value is not changed.
            color.A = (byte)( 255.0f * Alpha );
            m_colorBlack.A = color.A;

            // A null string still begins and ends the batch but draws nothing.
            if( strToRender != null )
            {
                // The shadow is drawn first, one pixel right and down, so the text drawn next
                // covers it everywhere except the lower-right edges.
                spriteBatch.DrawString( m_font, strToRender, new Microsoft.Xna.Framework.Vector2((float)xOffset+1, (float)yOffset+1), m_colorBlack);
                spriteBatch.DrawString( m_font, strToRender, new Microsoft.Xna.Framework.Vector2((float)xOffset, (float)yOffset), color);
            }

            spriteBatch.End();
        }
    }
}
