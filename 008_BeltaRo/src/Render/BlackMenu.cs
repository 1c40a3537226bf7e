/*
 * Draws a resizable panel from one texture as a nine-slice: four fixed 16-pixel corners, four
 * edges stretched along one axis and a stretched centre. All pieces are tinted white with Alpha
 * and drawn through the panel's own SpriteBatch. The texture is cut with a border of one eighth of
 * its width and height, so corners and edges keep their look at any panel size. Position is the
 * panel's centre. Width, Height and Position each recompute ScreenSpaceRect through MathHelperEx,
 * and Draw lays every piece out from that rectangle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using BeltaRo.Math2;

namespace BeltaRo.Render
{
    public class BlackMenu
    {
        /// <summary>
        /// Size in screen pixels of each drawn corner and the thickness of each drawn edge.
        /// </summary>
        const int TEX_BORDER_SIZE = 16;
        /// <summary>
        /// Share of the texture's width and height taken as its border: a 128×128 texture gives
        /// 16-texel source corners.
        /// </summary>
        const float TEX_BORDER_PERCENTAGE = 0.125f;
        GraphicsDevice m_device;
        SpriteBatch m_spriteBatch;
        Texture2D m_texMenu;
        float m_alpha;
        /// <summary>
        /// Stays at its default until Width, Height or Position is set; the constructor leaves
        /// width and height at zero, unclamped.
        /// </summary>
        Rectangle m_screenSpaceRect;
        Vector3 m_position;
        int m_width;
        int m_height;
        int m_screenWidth;
        int m_screenHeight;
        
        public float Alpha { get { return m_alpha; } set { m_alpha = value; } }

        public int Width
        {
            get { return m_width; }
            set 
            {
                // Clamped to at least two corners' worth, 32 pixels, so the edge and centre pieces
                // never get a negative size; for example, 10 becomes 32.
                m_width = (value >= (2 * TEX_BORDER_SIZE)) ? value : 2 * TEX_BORDER_SIZE;
                UpdateRect();
            }
        }

        public int Height
        {
            get { return m_height; }
            set
            {
                m_height = (value >= (2 * TEX_BORDER_SIZE)) ? value : 2 * TEX_BORDER_SIZE;
                UpdateRect();
            }
        }

        public Vector3 Position
        { 
            get { return m_position; }
            set
            {
                m_position = value;
                UpdateRect();
            }
        }

        public Rectangle ScreenSpaceRect { get { return m_screenSpaceRect; } }

        public BlackMenu(GraphicsDevice device, Texture2D texMenu)
        {
            m_spriteBatch = new SpriteBatch(device);
            m_device = device;
            m_texMenu = texMenu;
            Viewport viewport = m_device.Viewport;
            m_screenWidth = viewport.Width;
            m_screenHeight = viewport.Height;
        }
        
        public void Draw()
        {
            if (Alpha < 0.0001f) return;

            Color drawColor = new Color(1.0f, 1.0f, 1.0f, this.Alpha);

            Rectangle rect = ScreenSpaceRect;
            // Top-left pixel of each corner piece: for a 200×100 rect at (50, 40), topRight is
            // (234, 40) and bottomLeft is (50, 124).
            Point topLeft = new Point(rect.X, rect.Y);
            Point topRight = new Point(rect.X + rect.Width - TEX_BORDER_SIZE, rect.Y);
            Point bottomLeft = new Point(rect.X, rect.Y + rect.Height - TEX_BORDER_SIZE);
            Point bottomRight = new Point(rect.X + rect.Width - TEX_BORDER_SIZE, rect.Y + rect.Height - TEX_BORDER_SIZE);

            m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);

            Rectangle sourceRect, destRect;
            int texWidth = m_texMenu.Width;
            int texHeight = m_texMenu.Height;
            // Truncated to whole texels, so a 100-texel side gives a 12-texel border.
            int texBorderWidth = (int) (texWidth * TEX_BORDER_PERCENTAGE);
            int texBorderHeight = (int) (texHeight * TEX_BORDER_PERCENTAGE);

            // Corners
            #region Corners
            
            #region TopLeft
            sourceRect = new Rectangle(0, 0, texBorderWidth, texBorderHeight);
            destRect = new Rectangle(topLeft.X, topLeft.Y, TEX_BORDER_SIZE, TEX_BORDER_SIZE);
            m_spriteBatch.Draw(m_texMenu, destRect, sourceRect, drawColor);
            #endregion
            #region TopRight
            sourceRect = new Rectangle(texWidth - texBorderWidth, 0, texBorderWidth, texBorderHeight);
            destRect = new Rectangle(topRight.X, topRight.Y, TEX_BORDER_SIZE, TEX_BORDER_SIZE);
            m_spriteBatch.Draw(m_texMenu, destRect, sourceRect, drawColor);
            #endregion

            #region BottomLeft
            sourceRect = new Rectangle(0, texHeight - texBorderHeight, texBorderWidth, texBorderHeight);
            destRect = new Rectangle(bottomLeft.X, bottomLeft.Y, TEX_BORDER_SIZE, TEX_BORDER_SIZE);
            m_spriteBatch.Draw(m_texMenu, destRect, sourceRect, drawColor);
            #endregion
            #region BottomRight
            sourceRect = new Rectangle(texWidth - texBorderWidth, texHeight - texBorderHeight, texBorderWidth, texBorderHeight);
            destRect = new Rectangle(bottomRight.X, bottomRight.Y, TEX_BORDER_SIZE, TEX_BORDER_SIZE);
            m_spriteBatch.Draw(m_texMenu, destRect, sourceRect, drawColor);
            #endregion
            #endregion

            // Sides                        
            int sourceVerticalSize;
            #region Left
            // Height between the top and bottom corners, the rect height minus 32; in the example
            // above this is 68.
            int destVerticalSize = bottomLeft.Y - (topLeft.Y + TEX_BORDER_SIZE);
            // The source is the left border column without its corners, stretched vertically to
            // fill the gap.
            sourceRect = new Rectangle(0, texBorderHeight, texBorderWidth, texHeight - (texBorderHeight * 2));
            destRect = new Rectangle(topLeft.X, topLeft.Y + TEX_BORDER_SIZE, TEX_BORDER_SIZE, destVerticalSize);
            m_spriteBatch.Draw(m_texMenu, destRect, sourceRect, drawColor);
            #endregion            
            #region Right
            // Same height as the left side, used here for the right border column.
            sourceVerticalSize = bottomRight.Y - (topRight.Y + TEX_BORDER_SIZE);
            sourceRect = new Rectangle(texWidth - texBorderWidth, texBorderHeight, texBorderWidth, texHeight - (texBorderHeight * 2));
            destRect = new Rectangle(topRight.X, topRight.Y + TEX_BORDER_SIZE, TEX_BORDER_SIZE, sourceVerticalSize);
            m_spriteBatch.Draw(m_texMenu, destRect, sourceRect, drawColor);
            #endregion
            
            // Top and bottom
            int destHorizontalSize;
            #region Top
            // Width between the left and right corners, the rect width minus 32; in the example
            // this is 168.
            destHorizontalSize = topRight.X - (topLeft.X + TEX_BORDER_SIZE);
            sourceRect = new Rectangle(texBorderWidth, 0, texWidth - (texBorderWidth * 2), texBorderHeight);
            destRect = new Rectangle(topLeft.X + TEX_BORDER_SIZE, topLeft.Y, destHorizontalSize, TEX_BORDER_SIZE);
            m_spriteBatch.Draw(m_texMenu, destRect, sourceRect, drawColor);
            #endregion
            #region Bottom
            destHorizontalSize = bottomRight.X - (bottomLeft.X + TEX_BORDER_SIZE);
            sourceRect = new Rectangle(texBorderWidth, texHeight - texBorderHeight, texWidth - (texBorderWidth * 2), texBorderHeight);
            destRect = new Rectangle(bottomLeft.X + TEX_BORDER_SIZE, bottomLeft.Y, destHorizontalSize, TEX_BORDER_SIZE);
            m_spriteBatch.Draw(m_texMenu, destRect, sourceRect, drawColor);
            #endregion

            // Fill
            int destWidth = (bottomRight.X - (bottomLeft.X + TEX_BORDER_SIZE));
            int destHeight = (bottomRight.Y - (topRight.Y + TEX_BORDER_SIZE));
            sourceRect = new Rectangle(texBorderWidth, texBorderHeight, texWidth - (texBorderWidth * 2), texHeight - (texBorderHeight * 2));
            destRect = new Rectangle(topLeft.X + TEX_BORDER_SIZE, topLeft.Y + TEX_BORDER_SIZE, destWidth, destHeight);
            m_spriteBatch.Draw(m_texMenu, destRect, sourceRect, drawColor);

            m_spriteBatch.End();
        }

        private void UpdateRect()
        {
            int halfWidth = m_width / 2;
            int halfHeight = m_height / 2;
            // The left edge is Position.X minus half the width and the top edge is Position.Y plus
            // half the height, both converted to screen pixels; the halves use integer division.
            int screenX = (int) MathHelperEx.ToScreenSpaceX(m_screenWidth, m_position.X - halfWidth);
            int screenY = (int) MathHelperEx.ToScreenSpaceY(m_screenHeight, m_position.Y + halfHeight);
            m_screenSpaceRect = new Rectangle(screenX, screenY, m_width, m_height);
        }
    }
}
