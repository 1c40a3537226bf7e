using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace BeltaRo.components
{
    /// <summary>
    /// Counts the frames drawn in each second of game time and draws the last full second's count
    /// ("FPS: 60") in the top-right corner of the title-safe area. Its font is the content's
    /// "Fonts/Pesca", loaded when the game initialises its components.
    /// </summary>
    public class FrameRateCounter : DrawableGameComponent
    {
        const string FONT_NAME = "Fonts/Pesca";
        /// <summary>
        /// Part of the screen left free on each side, as the title-safe area does.
        /// </summary>
        const float SAFE_MARGIN = 0.1f;

        #region Member Vars:
        SpriteBatch m_spriteBatch;
        SpriteFont m_font;
        TimeSpan m_elapsed = TimeSpan.Zero;
        int m_frameCounter;
        int m_frameRate;
        #endregion

        public FrameRateCounter(Game game)
            : base(game)
        {
        }

        #region Public Methods:
        /// <summary>
        /// Closes a second of game time once one has gone by: the frames drawn in it become the
        /// rate shown.
        /// </summary>
        public override void Update(GameTime gameTime)
        {
            m_elapsed += gameTime.ElapsedGameTime;
            if (m_elapsed >= TimeSpan.FromSeconds(1))
            {
                m_elapsed -= TimeSpan.FromSeconds(1);
                m_frameRate = m_frameCounter;
                m_frameCounter = 0;
            }
        }

        public override void Draw(GameTime gameTime)
        {
            m_frameCounter++;
            if (m_font == null)
                return;

            string text = "FPS: " + m_frameRate;
            Viewport viewport = GraphicsDevice.Viewport;
            float right = viewport.Width * (1.0f - SAFE_MARGIN);
            Vector2 pos = new Vector2((int)(right - m_font.MeasureString(text).X), (int)(viewport.Height * SAFE_MARGIN));
            m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            m_spriteBatch.DrawString(m_font, text, pos, Color.White);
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
