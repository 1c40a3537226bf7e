using System.Collections.Generic;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Lib.UI.Text
{
    /// <summary>
    /// A box on screen that shows the last lines added, oldest at the top and newest at the
    /// bottom, as many as fit, in a translucent black frame with a white outline. A new line fades
    /// in over a quarter of a second of Update calls. Alpha fades the whole box.
    /// </summary>
    public class FramedTextDisplayer
    {
        #region Member Vars:
        /// <summary>
        /// Space between the outline and the text, in pixels.
        /// </summary>
        private const int MARGIN = 8;
        private const int FADE_IN_TICKS = 15;
        private const float FRAME_ALPHA = 0.5f;

        private struct Line
        {
            public string Text;
            public int Age;
        }

        private GraphicsDevice m_device;
        private SpriteBatch m_spriteBatch;
        private SpriteFont m_font;
        private Rectangle m_rect;
        private int m_lineHeight;
        private int m_maxLines;
        private float m_alpha = 1.0f;
        private List<Line> m_lines = new List<Line>();

        private BasicEffect m_effect;
        private VertexDeclaration m_vertexDecl;
        private VertexPositionColor[] m_fill = new VertexPositionColor[4];
        private VertexPositionColor[] m_outline = new VertexPositionColor[5];
        #endregion

        #region Constructors:
        /// <summary>
        /// A box over rect (screen pixels) that keeps as many lines, lineHeight pixels apart, as
        /// fit inside its margins, and at least one.
        /// </summary>
        public FramedTextDisplayer(GraphicsDevice device, SpriteFont font, Rectangle rect, int lineHeight)
        {
            m_device = device;
            m_font = font;
            m_rect = rect;
            m_lineHeight = lineHeight > 0 ? lineHeight : font.LineSpacing;
            m_maxLines = System.Math.Max(1, (rect.Height - 2 * MARGIN) / m_lineHeight);
            m_spriteBatch = new SpriteBatch(device);

            Viewport viewport = device.Viewport;
            m_effect = new BasicEffect(device, null);
            // One unit per pixel, y down, as the sprite batch draws; vertices at z = -5 fall inside
            // the near-far range of 1 to 100.
            m_effect.Projection = Matrix.CreateOrthographicOffCenter(0, viewport.Width, viewport.Height, 0, 1.0f, 100);
            m_effect.TextureEnabled = false;
            m_vertexDecl = new VertexDeclaration(device, VertexPositionColor.VertexElements);

            Vector3 topLeft = new Vector3(rect.Left, rect.Top, -5.0f);
            Vector3 topRight = new Vector3(rect.Right, rect.Top, -5.0f);
            Vector3 bottomLeft = new Vector3(rect.Left, rect.Bottom, -5.0f);
            Vector3 bottomRight = new Vector3(rect.Right, rect.Bottom, -5.0f);
            m_fill[0].Position = topLeft;
            m_fill[1].Position = topRight;
            m_fill[2].Position = bottomLeft;
            m_fill[3].Position = bottomRight;
            m_outline[0].Position = topLeft;
            m_outline[1].Position = topRight;
            m_outline[2].Position = bottomRight;
            m_outline[3].Position = bottomLeft;
            m_outline[4].Position = topLeft;
        }
        #endregion

        #region Properties:
        /// <summary>
        /// 0 hides the box, 1 (the start) shows it fully.
        /// </summary>
        public float Alpha
        {
            get { return m_alpha; }
            set { m_alpha = MathHelper.Clamp(value, 0.0f, 1.0f); }
        }
        #endregion

        #region Public Methods:
        /// <summary>
        /// Adds a line at the bottom; the oldest line goes when the box is full.
        /// </summary>
        public void Add(string line)
        {
            Line newLine;
            newLine.Text = line != null ? line : string.Empty;
            newLine.Age = 0;
            m_lines.Add(newLine);
            if (m_lines.Count > m_maxLines)
            {
                m_lines.RemoveAt(0);
            }
        }

        /// <summary>
        /// One tick: the lines that are fading in go on.
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < m_lines.Count; i++)
            {
                Line line = m_lines[i];
                if (line.Age < FADE_IN_TICKS)
                {
                    line.Age++;
                    m_lines[i] = line;
                }
            }
        }

        public void Draw()
        {
            if (m_alpha < 0.0001f) return;

            DrawFrame();

            m_spriteBatch.Begin(SpriteBlendMode.AlphaBlend);
            for (int i = 0; i < m_lines.Count; i++)
            {
                // A line is already partly visible in the frame it is added.
                float lineAlpha = System.Math.Min(1.0f, (m_lines[i].Age + 1) / (float)FADE_IN_TICKS);
                Vector2 position = new Vector2(m_rect.Left + MARGIN, m_rect.Top + MARGIN + i * m_lineHeight);
                m_spriteBatch.DrawString(m_font, m_lines[i].Text, position, new Color(1.0f, 1.0f, 1.0f, m_alpha * lineAlpha));
            }
            m_spriteBatch.End();
        }
        #endregion

        #region Private Methods:
        private void DrawFrame()
        {
            GraphicsDevice device = m_device;

            device.VertexDeclaration = m_vertexDecl;
            device.RenderState.AlphaBlendEnable = true;
            device.RenderState.DepthBufferEnable = false;
            device.RenderState.SourceBlend = Blend.SourceAlpha;
            device.RenderState.DestinationBlend = Blend.InverseSourceAlpha;

            m_effect.Begin();
            foreach (EffectPass pass in m_effect.CurrentTechnique.Passes)
            {
                m_effect.DiffuseColor = Vector3.Zero;
                m_effect.Alpha = FRAME_ALPHA * m_alpha;
                pass.Begin();
                device.DrawUserPrimitives<VertexPositionColor>(PrimitiveType.TriangleStrip, m_fill, 0, 2);
                pass.End();

                m_effect.DiffuseColor = Vector3.One;
                m_effect.Alpha = m_alpha;
                pass.Begin();
                device.DrawUserPrimitives<VertexPositionColor>(PrimitiveType.LineStrip, m_outline, 0, m_outline.Length - 1);
                pass.End();
            }
            m_effect.End();
        }
        #endregion
    }
}
