using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace Libs.Render
{
    /// <summary>
    /// A quad covering the whole screen, drawn through any effect: its four corners sit on the
    /// corners of clip space (-1..1), so the effect's matrices should leave them where they are.
    /// Subclasses may recolour the corners through m_verticeArray before drawing.
    /// </summary>
    public class DrawQuad
    {
        #region Member Vars:
        protected GraphicsDevice m_device;
        protected VertexDeclaration m_myVertexDeclaration;

        /// <summary>
        /// The four corners as a triangle strip: top left, top right, bottom left, bottom right.
        /// </summary>
        protected VertexPositionColor[] m_verticeArray;
        #endregion

        #region Constructors:
        /// <summary>
        /// The corners start white.
        /// </summary>
        public DrawQuad(GraphicsDevice device)
        {
            m_device = device;
            m_myVertexDeclaration = new VertexDeclaration(device, VertexPositionColor.VertexElements);

            m_verticeArray = new VertexPositionColor[4];
            m_verticeArray[0] = new VertexPositionColor(new Vector3(-1, 1, 0), Color.White);
            m_verticeArray[1] = new VertexPositionColor(new Vector3(1, 1, 0), Color.White);
            m_verticeArray[2] = new VertexPositionColor(new Vector3(-1, -1, 0), Color.White);
            m_verticeArray[3] = new VertexPositionColor(new Vector3(1, -1, 0), Color.White);
        }
        #endregion

        #region Public Methods:
        /// <summary>
        /// Sets the quad's vertex declaration on the device and draws the two triangles once for
        /// each pass of the effect's current technique. The render state is left as the caller set
        /// it.
        /// </summary>
        public void Draw(Effect effect)
        {
            m_device.VertexDeclaration = m_myVertexDeclaration;

            effect.Begin();
            foreach (EffectPass pass in effect.CurrentTechnique.Passes)
            {
                pass.Begin();
                m_device.DrawUserPrimitives(PrimitiveType.TriangleStrip, m_verticeArray, 0, 2);
                pass.End();
            }
            effect.End();
        }
        #endregion
    }
}
