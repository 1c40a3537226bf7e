using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BeltaRo.components
{
    /// <summary>
    /// On-screen debug console: keeps the last MAX_LINES lines written to it and draws them over
    /// the game, oldest at the top, from the top-left corner of the title-safe area. Its font is
    /// the content's "Fonts/Pesca", loaded when the game initialises its components.
    /// </summary>
    public class UConsole : DrawableGameComponent
    {
        const int MAX_LINES = 16;
        const string FONT_NAME = "Fonts/Pesca";
        /// <summary>
        /// Part of the screen left free on each side, as the title-safe area does.
        /// </summary>
        const float SAFE_MARGIN = 0.1f;

        #region Member Vars:
        List<string> m_lines = new List<string>();
        SpriteBatch m_spriteBatch;
        SpriteFont m_font;
        #endregion

        public UConsole(Game game)
            : base(game)
        {
        }

        #region Public Methods:
        /// <summary>
        /// Adds a line at the bottom; beyond MAX_LINES the oldest line is dropped. A text holding
        /// line breaks adds one line for each.
        /// </summary>
        public void WriteLine(string text)
        {
            foreach (string line in (text ?? string.Empty).Replace("\r", "").Split('\n'))
            {
                m_lines.Add(line);
                if (m_lines.Count > MAX_LINES)
                    m_lines.RemoveAt(0);
            }
        }

        public override void Draw(GameTime gameTime)
        {
            if (m_lines.Count == 0 || m_font == null)
                return;

            Viewport viewport = GraphicsDevice.Viewport;
            Vector2 pos = new Vector2((int)(viewport.Width * SAFE_MARGIN), (int)(viewport.Height * SAFE_MARGIN));
            m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            foreach (string line in m_lines)
            {
                m_spriteBatch.DrawString(m_font, line, pos, Color.White);
                pos.Y += m_font.LineSpacing;
            }
            m_spriteBatch.End();
        }
        #endregion

        protected override void LoadContent()
        {
            m_spriteBatch = new SpriteBatch(GraphicsDevice);
            m_font = Game.Content.Load<SpriteFont>(FONT_NAME);
        }
    }
}
