using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BeltaRo.Render
{
    /// <summary>
    /// Draws lines of text laid out in a rectangle. Each call is a whole batch: it calls Begin and
    /// End on the sprite batch itself, so it must not be called between the caller's own Begin and
    /// End. A shadowOffset above 0 draws a black copy of the text that many pixels right and down
    /// first; 0 draws no shadow.
    /// </summary>
    public static class TextHelper
    {
        #region Public Methods:
        /// <summary>
        /// Draws text from y down, each line centred across 0..width.
        /// </summary>
        public static void DrawCenteredText(SpriteBatch spriteBatch, SpriteFont font, int y, int width, string text, Color color, int shadowOffset)
        {
            if (string.IsNullOrEmpty(text))
                return;
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            DrawLines(spriteBatch, font, 0, width, y, text, color, shadowOffset);
            spriteBatch.End();
        }

        /// <summary>
        /// Draws text centred in rect both ways: the block of lines is centred vertically and each
        /// line horizontally.
        /// </summary>
        public static void DrawCenteredText(SpriteBatch spriteBatch, SpriteFont font, Rectangle rect, string text, Color color, int shadowOffset)
        {
            if (string.IsNullOrEmpty(text))
                return;
            float textHeight = font.MeasureString(text).Y;
            int y = rect.Y + (int)((rect.Height - textHeight) / 2);
            spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            DrawLines(spriteBatch, font, rect.X, rect.Width, y, text, color, shadowOffset);
            spriteBatch.End();
        }

        /// <summary>
        /// Draws two entries on one line of rect, each a button icon (or none, when null) followed
        /// by its text: the first at the left edge, the second ending at the right edge, border
        /// pixels in from each edge. Both are centred vertically in rect. An icon is drawn in a
        /// square of buttonSize pixels (0: the height of rect), followed by a space.
        /// </summary>
        public static void Draw2BtnStrings(SpriteBatch spriteBatch, SpriteFont font, Rectangle rect, int buttonSize,
            Texture2D btn1, string text1, Texture2D btn2, string text2, Color color, int border, int shadowOffset)
        {
            int iconSize = (buttonSize > 0) ? buttonSize : rect.Height;
            float spaceWidth = font.MeasureString(" ").X;
            float width2 = EntryWidth(font, btn2, text2, iconSize, spaceWidth);

            spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            DrawEntry(spriteBatch, font, rect, rect.X + border, btn1, text1, color, iconSize, spaceWidth, shadowOffset);
            DrawEntry(spriteBatch, font, rect, rect.Right - border - width2, btn2, text2, color, iconSize, spaceWidth, shadowOffset);
            spriteBatch.End();
        }
        #endregion

        #region Private Methods:
        private static void DrawLines(SpriteBatch spriteBatch, SpriteFont font, int left, int width, int y, string text, Color color, int shadowOffset)
        {
            string[] lines = text.Replace("\r", "").Split('\n');
            foreach (string line in lines)
            {
                Vector2 size = font.MeasureString(line);
                Vector2 pos = new Vector2(left + (int)((width - size.X) / 2), y);
                DrawString(spriteBatch, font, line, pos, color, shadowOffset);
                y += font.LineSpacing;
            }
        }

        private static float EntryWidth(SpriteFont font, Texture2D btn, string text, int iconSize, float spaceWidth)
        {
            float width = string.IsNullOrEmpty(text) ? 0.0f : font.MeasureString(text).X;
            if (btn != null)
                width += iconSize + spaceWidth;
            return width;
        }

        private static void DrawEntry(SpriteBatch spriteBatch, SpriteFont font, Rectangle rect, float x, Texture2D btn, string text, Color color, int iconSize, float spaceWidth, int shadowOffset)
        {
            if (btn != null)
            {
                Rectangle iconRect = new Rectangle((int)x, rect.Y + (rect.Height - iconSize) / 2, iconSize, iconSize);
                // The icon keeps its own colours and takes only the text's alpha.
                spriteBatch.Draw(btn, iconRect, new Color(Color.White, color.A));
                x += iconSize + spaceWidth;
            }
            if (!string.IsNullOrEmpty(text))
            {
                float textHeight = font.MeasureString(text).Y;
                Vector2 pos = new Vector2((int)x, rect.Y + (int)((rect.Height - textHeight) / 2));
                DrawString(spriteBatch, font, text, pos, color, shadowOffset);
            }
        }

        private static void DrawString(SpriteBatch spriteBatch, SpriteFont font, string text, Vector2 pos, Color color, int shadowOffset)
        {
            if (shadowOffset > 0)
                spriteBatch.DrawString(font, text, pos + new Vector2(shadowOffset, shadowOffset), new Color(Color.Black, color.A));
            spriteBatch.DrawString(font, text, pos, color);
        }
        #endregion
    }
}
