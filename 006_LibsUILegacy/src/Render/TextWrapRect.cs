using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BeltaRo.Transition;

namespace Libs.UI.Legacy.Render
{
    /// <summary>
    /// Text word-wrapped to the width of a rectangle, under an optional headline, drawn inside the
    /// rectangle. The text starts textPos pixels above the rectangle's top; with CreditsEffect on,
    /// each Update moves it up by textSpeed, the credits scroll. Color eases to a new value over
    /// the steps given to the constructor, so setting it fades the text in or out.
    /// </summary>
    public class TextWrapRect
    {
        public enum TextAlignment
        {
            Left,
            Center,
            Right,
        }

        /// <summary>
        /// Pixels right and down of the black copy drawn under the text when ShadowEffect is on.
        /// </summary>
        private const int SHADOW_OFFSET = 2;

        private struct Line
        {
            public string Text;
            public SpriteFont Font;
        }

        #region Private Member
        private SpriteBatch m_spriteBatch;
        private SpriteFont m_font;
        private SpriteFont m_headlineFont;
        private string m_text = string.Empty;
        private string m_headline = string.Empty;
        private Rectangle m_rect;
        private TransitionVector4 m_color;
        private bool m_bShadowEffect;
        private bool m_bCreditsEffect;
        private TextAlignment m_alignment = TextAlignment.Left;
        private float m_textPos;
        private float m_textSpeed;
        private List<Line> m_lines = new List<Line>();
        private int m_textHeight;
        private bool m_bWrapped;
        #endregion

        /// <summary>
        /// Draws through spriteBatch, or through a batch of its own when that is null.
        /// </summary>
        public TextWrapRect(GraphicsDevice device, SpriteBatch spriteBatch, SpriteFont font, int steps)
        {
            m_spriteBatch = (spriteBatch != null) ? spriteBatch : new SpriteBatch(device);
            m_font = font;
            m_color = new TransitionVector4(steps);
        }

        #region Properties
        public string Text
        {
            get { return m_text; }
            set { m_text = (value != null) ? value : string.Empty; m_bWrapped = false; }
        }

        /// <summary>
        /// Drawn above the text in HeadlineFont, wrapped the same way.
        /// </summary>
        public string HeadlineString
        {
            get { return m_headline; }
            set { m_headline = (value != null) ? value : string.Empty; m_bWrapped = false; }
        }

        /// <summary>
        /// The headline's font; the text's font while none is set.
        /// </summary>
        public SpriteFont HeadlineFont
        {
            get { return m_headlineFont; }
            set { m_headlineFont = value; m_bWrapped = false; }
        }

        public Rectangle Rect
        {
            get { return m_rect; }
            set { m_rect = value; m_bWrapped = false; }
        }

        /// <summary>
        /// Gets the colour reached so far; setting one starts the transition to it.
        /// </summary>
        public Vector4 Color
        {
            get { return m_color.Value; }
            set { m_color.Value = value; }
        }

        public bool ShadowEffect
        {
            get { return m_bShadowEffect; }
            set { m_bShadowEffect = value; }
        }

        /// <summary>
        /// When on, Update scrolls the text up by textSpeed pixels.
        /// </summary>
        public bool CreditsEffect
        {
            get { return m_bCreditsEffect; }
            set { m_bCreditsEffect = value; }
        }

        public TextAlignment Alignment
        {
            get { return m_alignment; }
            set { m_alignment = value; }
        }

        /// <summary>
        /// How far the text has scrolled up past the rectangle's top, in pixels; negative starts it
        /// lower down.
        /// </summary>
        public int textPos
        {
            get { return (int)m_textPos; }
            set { m_textPos = value; }
        }

        /// <summary>
        /// Pixels scrolled per Update while CreditsEffect is on.
        /// </summary>
        public float textSpeed
        {
            get { return m_textSpeed; }
            set { m_textSpeed = value; }
        }

        /// <summary>
        /// Height of the headline and the wrapped text together, in pixels.
        /// </summary>
        public int textHeight
        {
            get
            {
                Wrap();
                return m_textHeight;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// The number of Updates a new Color takes to be reached.
        /// </summary>
        public void SetTransitionSteps(int steps)
        {
            m_color.SetTransitionSteps(steps);
        }

        public void Update()
        {
            m_color.Update();
            if (m_bCreditsEffect)
            {
                m_textPos += m_textSpeed;
            }
        }

        /// <summary>
        /// Draws the lines that lie wholly inside the rectangle.
        /// </summary>
        public void Draw()
        {
            Wrap();
            Color color = new Color(m_color.Value);
            Color shadowColor = new Color(Microsoft.Xna.Framework.Graphics.Color.Black, color.A);
            int y = m_rect.Y - (int)m_textPos;

            m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            foreach (Line line in m_lines)
            {
                int height = line.Font.LineSpacing;
                if (y >= m_rect.Top && y + height <= m_rect.Bottom && line.Text.Length > 0)
                {
                    Vector2 pos = new Vector2(LineX(line), y);
                    if (m_bShadowEffect)
                    {
                        m_spriteBatch.DrawString(line.Font, line.Text, pos + new Vector2(SHADOW_OFFSET, SHADOW_OFFSET), shadowColor);
                    }
                    m_spriteBatch.DrawString(line.Font, line.Text, pos, color);
                }
                y += height;
            }
            m_spriteBatch.End();
        }
        #endregion

        #region Private Methods
        private int LineX(Line line)
        {
            int width = (int)line.Font.MeasureString(line.Text).X;
            switch (m_alignment)
            {
                case TextAlignment.Center:
                    return m_rect.X + (m_rect.Width - width) / 2;
                case TextAlignment.Right:
                    return m_rect.Right - width;
                default:
                    return m_rect.X;
            }
        }

        /// <summary>
        /// Breaks the headline and the text into lines no wider than the rectangle, at spaces and
        /// line breaks; a word wider than the rectangle gets a line of its own.
        /// </summary>
        private void Wrap()
        {
            if (m_bWrapped)
            {
                return;
            }
            m_lines.Clear();
            if (m_headline.Length > 0)
            {
                AddLines(m_headline, (m_headlineFont != null) ? m_headlineFont : m_font);
            }
            AddLines(m_text, m_font);

            m_textHeight = 0;
            foreach (Line line in m_lines)
            {
                m_textHeight += line.Font.LineSpacing;
            }
            m_bWrapped = true;
        }

        private void AddLines(string text, SpriteFont font)
        {
            if (text.Length == 0)
            {
                return;
            }
            foreach (string paragraph in text.Replace("\r", "").Split('\n'))
            {
                string current = string.Empty;
                foreach (string word in paragraph.Split(' '))
                {
                    string candidate = (current.Length > 0) ? current + " " + word : word;
                    if (current.Length > 0 && font.MeasureString(candidate).X > m_rect.Width)
                    {
                        AddLine(current, font);
                        current = word;
                    }
                    else
                    {
                        current = candidate;
                    }
                }
                AddLine(current, font);
            }
        }

        private void AddLine(string text, SpriteFont font)
        {
            Line line;
            line.Text = text;
            line.Font = font;
            m_lines.Add(line);
        }
        #endregion
    }
}
