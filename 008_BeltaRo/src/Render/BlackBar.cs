/*
 * Draws a horizontal bar across the screen with a BasicEffect: a black filled rectangle with a
 * white outline on top, both blended by Alpha. The projection is orthographic and sized to the
 * viewport at construction, and Position moves the bar through the effect's View translation.
 * Height rebuilds the vertex positions. Both Height and Position recompute ScreenSpaceRect, the
 * bar's area in screen pixels.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using BeltaRo.Math2;

namespace BeltaRo.Render
{
    public class BlackBar
    {
        GraphicsDevice m_device;
        VertexDeclaration m_vertexDecl;
        VertexPositionColor[] m_vertices;
        VertexPositionColor[] m_vertices2;
        BasicEffect m_effect;
        float m_alpha;
        /// <summary>
        /// Stays at its default until Height or Position is first set, because the constructor does
        /// not call UpdateRect.
        /// </summary>
        Rectangle m_screenSpaceRect;
        Vector3 m_position;
        int m_height;
        int m_screenWidth;
        int m_screenHeight;
        
        public float Alpha { get { return m_alpha; } set { m_alpha = value; } }

        public int Height
        {
            get { return m_height; }
            set 
            {
                m_height = value;
                UpdateDimensions();
                UpdateRect();
            }
        }

        public Vector3 Position
        { 
            get { return m_position; }
            set
            {
                m_position = value;
                m_effect.View = Matrix.CreateTranslation(m_position);
                UpdateRect();
            }
        }

        public Rectangle ScreenSpaceRect { get { return m_screenSpaceRect; } }

        public BlackBar(GraphicsDevice device)
        {
            m_device = device;
            m_effect = new BasicEffect(device, null);
            Viewport viewport = m_device.Viewport;
            m_screenWidth = viewport.Width;
            m_screenHeight = viewport.Height;
            // The orthographic volume is centred on the origin and sized to the viewport, with
            // depth 1 to 100; the vertices sit at Z = -5, which lies inside it.
            m_effect.Projection = Matrix.CreateOrthographic(m_screenWidth, m_screenHeight, 1.0f, 100);
            m_vertexDecl = new VertexDeclaration(device, VertexPositionColor.VertexElements);

            m_vertices = new VertexPositionColor[4];
            m_vertices2 = new VertexPositionColor[4];            
            UpdateDimensions();
        }
        
        public void Draw()
        {
            // Below this threshold nothing is drawn and no device state is changed.
            if (m_alpha < 0.0001f) return;

            GraphicsDevice device = m_device;

            device.VertexDeclaration = m_vertexDecl;
            device.RenderState.AlphaBlendEnable = true;
            device.RenderState.DepthBufferEnable = false;
            device.RenderState.SourceBlend = Blend.SourceAlpha;
            device.RenderState.DestinationBlend = Blend.InverseSourceAlpha;
            
            m_effect.Alpha = m_alpha;
            m_effect.TextureEnabled = false;

            m_effect.Begin();
            foreach (EffectPass pass in m_effect.CurrentTechnique.Passes)
            {
                {
                    // Each colour is set before pass.Begin so the pass uses it, and the fill is
                    // drawn first so the outline lands on top of it.
                    m_effect.DiffuseColor = new Vector3(0.0f, 0.0f, 0.0f);
                    pass.Begin();
                    device.DrawUserPrimitives<VertexPositionColor>(PrimitiveType.TriangleStrip, m_vertices2, 0, 2);
                    pass.End();
                }
                {
                    m_effect.DiffuseColor = new Vector3(1.0f, 1.0f, 1.0f);
                    pass.Begin();
                    // Four vertices give three segments: the top edge, the right end and the
                    // bottom edge; the left end is not joined.
                    device.DrawUserPrimitives<VertexPositionColor>(PrimitiveType.LineStrip, m_vertices, 0, m_vertices.Length - 1);
                    pass.End();
                }
            }
            m_effect.End();
        }

        private void UpdateRect()
        {
            // Screen Y of the bar's top edge, Position.Y plus half the height, as converted by
            // MathHelperEx.
            int screenY = (int) MathHelperEx.ToScreenSpaceY(m_screenHeight, m_position.Y + m_height / 2);
            m_screenSpaceRect = new Rectangle(0, screenY, m_screenWidth, m_height);
        }

        private void UpdateDimensions()
        {
            int viewportWidth = m_screenWidth;
            // Integer division happens before the conversion to float, so a height of 33 gives a
            // half height of 16.
            float halfHeight = m_height / 2;

            // outer line
            m_vertices[0].Position.X = -viewportWidth;
            m_vertices[0].Position.Y = halfHeight;
            m_vertices[0].Position.Z = -5.0f;
            
            m_vertices[1].Position.X = viewportWidth;
            m_vertices[1].Position.Y = halfHeight;
            m_vertices[1].Position.Z = -5.0f;
            
            m_vertices[2].Position.X = viewportWidth;
            m_vertices[2].Position.Y = -halfHeight;
            m_vertices[2].Position.Z = -5.0f;

            m_vertices[3].Position.X = -viewportWidth;
            m_vertices[3].Position.Y = -halfHeight;
            m_vertices[3].Position.Z = -5.0f;

            // inner fill
            m_vertices2[0].Position.X = -viewportWidth;
            m_vertices2[0].Position.Y = -halfHeight;
            m_vertices2[0].Position.Z = -5.0f;
            
            m_vertices2[1].Position.X = -viewportWidth;
            m_vertices2[1].Position.Y = halfHeight;
            m_vertices2[1].Position.Z = -5.0f;
            
            m_vertices2[2].Position.X = viewportWidth;
            m_vertices2[2].Position.Y = -halfHeight;
            m_vertices2[2].Position.Z = -5.0f;

            m_vertices2[3].Position.X = viewportWidth;
            m_vertices2[3].Position.Y = halfHeight;
            m_vertices2[3].Position.Z = -5.0f;
        }        
    }
}
