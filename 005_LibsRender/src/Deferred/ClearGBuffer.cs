/*
 * Draws the quad inherited from DrawQuad through the ClearGbuffer effect, after painting all four
 * of its vertices with the caller's color.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Libs.Render.Deferred
{
    class ClearGBuffer : DrawQuad
    {
        Effect m_renderEffect;
        public ClearGBuffer(GraphicsDevice device, ContentManager content) : base(device)
        {
            m_renderEffect = content.Load<Effect>("Effects\\Render\\Deferred\\ClearGbuffer");
        }
        public void Process(Color color)
        {
            // The declaration is set again on every call, since other drawing may have changed the
            // device's declaration in between.
            m_device.VertexDeclaration = m_myVertexDeclaration;
            m_verticeArray[0].Color = color;
            m_verticeArray[1].Color = color;
            m_verticeArray[2].Color = color;
            m_verticeArray[3].Color = color;
            this.Draw(m_renderEffect);
        }
    }
}
