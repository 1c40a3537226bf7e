/*
 * Renders a textured cube of six faces centered on the origin of model space. The constructor
 * loads the effect and one texture per face, then builds six arrays of six vertices, two triangles
 * per face, on a cube spanning -4000 to 4000 on each axis. drawSkybox sets the three matrices
 * once. Then, face by face, it binds that face's texture and runs every pass of the effect's
 * current technique over the face's two triangles. The vertex arrays stay in system memory and are
 * sent to the device through DrawUserPrimitives on each draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
namespace Libs.Render.SkyBox
{
    public class SkyBox
    {
        /// <summary>
        /// Describes VertexPositionTexture and is set on the device at the start of each draw.
        /// </summary>
        VertexDeclaration m_myVertexDeclaration;
        /// <summary>
        /// Each face is a plain triangle list: vertices 0-2 and 3-5 form its two triangles, which
        /// share two corners.
        /// </summary>
        VertexPositionTexture[] m_verticeArrayFront;
        VertexPositionTexture[] m_verticeArrayRight;
        VertexPositionTexture[] m_verticeArrayLeft;
        VertexPositionTexture[] m_verticeArrayTop;
        VertexPositionTexture[] m_verticeArrayBottom;
        VertexPositionTexture[] m_verticeArrayBack;
        Effect m_renderEffect;
        /// <summary>
        /// Each texture pairs with the vertex array of the same face name, and drawSkybox binds it
        /// just before drawing that face.
        /// </summary>
        Texture2D m_textureBack;
        Texture2D m_textureBottom;
        Texture2D m_textureFront;
        Texture2D m_textureLeft;
        Texture2D m_textureRight;
        Texture2D m_textureTop;
        GraphicsDevice m_device;
        ContentManager m_content;

        /// <summary>
        /// Content paths use backslash separators, and any asset that can't be found makes Load
        /// throw.
        /// </summary>
        public SkyBox(GraphicsDevice device, ContentManager content)
        {
            m_device = device;
            m_content = content;
            m_renderEffect = content.Load<Effect>("Effects\\Render\\SkyBox\\SkyBoxRender");
            m_textureBack = content.Load<Texture2D>("Textures\\SkyBox\\skybox_back");
            m_textureBottom = content.Load<Texture2D>("Textures\\SkyBox\\skybox_Bottom");
            m_textureFront = content.Load<Texture2D>("Textures\\SkyBox\\skybox_Front");
            m_textureLeft = content.Load<Texture2D>("Textures\\SkyBox\\skybox_Left");
            m_textureRight = content.Load<Texture2D>("Textures\\SkyBox\\skybox_Right");
            m_textureTop = content.Load<Texture2D>("Textures\\SkyBox\\skybox_Top");
            // Every face winds the same way: for vertices a, b, c of each triangle, (b - a) x (c -
            // a) points out of the cube. For example, front triangle 0-1-2 gives a normal along
            // -z, so seen from inside the cube each triangle runs clockwise.
            m_verticeArrayFront = new VertexPositionTexture[6];
            m_verticeArrayRight = new VertexPositionTexture[6];
            m_verticeArrayLeft = new VertexPositionTexture[6];
            m_verticeArrayTop = new VertexPositionTexture[6];
            m_verticeArrayBottom = new VertexPositionTexture[6];
            m_verticeArrayBack = new VertexPositionTexture[6];
            // Half the cube's edge: every corner is at plus or minus 4000 on each axis, giving an
            // edge of 8000 units.
            float value = 4000;
            // The front face lies at z = -4000. Texture u follows x (-4000 maps to 0, +4000 to 1),
            // and v runs from 0 at y = +4000 to 1 at y = -4000, so vertex 0 at (-4000, -4000)
            // takes (0, 1). Elements 5, 4 and 3 are assigned out of order, but each index still
            // gets its own position.
            m_verticeArrayFront[0].Position = new Vector3(-value, -value, -value);
            m_verticeArrayFront[1].Position = new Vector3(-value, value, -value);
            m_verticeArrayFront[2].Position = new Vector3(value, -value, -value);
            m_verticeArrayFront[5].Position = new Vector3(-value, value, -value);
            m_verticeArrayFront[4].Position = new Vector3(value, -value, -value);
            m_verticeArrayFront[3].Position = new Vector3(value, value, -value);
            m_verticeArrayFront[0].TextureCoordinate = new Vector2(0, 1);
            m_verticeArrayFront[1].TextureCoordinate = new Vector2(0, 0);
            m_verticeArrayFront[2].TextureCoordinate = new Vector2(1, 1);
            m_verticeArrayFront[3].TextureCoordinate = new Vector2(1, 0);
            m_verticeArrayFront[4].TextureCoordinate = new Vector2(1, 1);
            m_verticeArrayFront[5].TextureCoordinate = new Vector2(0, 0);
            // The right face lies at x = +4000. u follows z, from 0 at z = -4000 to 1 at z =
            // +4000, so its u = 0 edge meets the front face's u = 1 edge. v goes from 0 at the top
            // to 1 at the bottom.
            m_verticeArrayRight[0].Position = new Vector3(value, -value, -value);
            m_verticeArrayRight[1].Position = new Vector3(value, value, -value);
            m_verticeArrayRight[2].Position = new Vector3(value, -value, value);
            m_verticeArrayRight[3].Position = new Vector3(value, value, -value);
            m_verticeArrayRight[4].Position = new Vector3(value, value, value);
            m_verticeArrayRight[5].Position = new Vector3(value, -value, value);
            m_verticeArrayRight[0].TextureCoordinate = new Vector2(0, 1);
            m_verticeArrayRight[1].TextureCoordinate = new Vector2(0, 0);
            m_verticeArrayRight[2].TextureCoordinate = new Vector2(1, 1);
            m_verticeArrayRight[3].TextureCoordinate = new Vector2(0, 0);
            m_verticeArrayRight[4].TextureCoordinate = new Vector2(1, 0);
            m_verticeArrayRight[5].TextureCoordinate = new Vector2(1, 1);
            // The left face lies at x = -4000, and u runs the other way along z: 0 at z = +4000
            // and 1 at z = -4000. Its u = 1 edge therefore meets the front face's u = 0 edge along
            // x = -4000, z = -4000.
            m_verticeArrayLeft[0].Position = new Vector3(-value, -value, value);
            m_verticeArrayLeft[1].Position = new Vector3(-value, value, value);
            m_verticeArrayLeft[2].Position = new Vector3(-value, -value, -value);
            m_verticeArrayLeft[3].Position = new Vector3(-value, -value, -value);
            m_verticeArrayLeft[4].Position = new Vector3(-value, value, value);
            m_verticeArrayLeft[5].Position = new Vector3(-value, value, -value);
            m_verticeArrayLeft[0].TextureCoordinate = new Vector2(0, 1);
            m_verticeArrayLeft[1].TextureCoordinate = new Vector2(0, 0);
            m_verticeArrayLeft[2].TextureCoordinate = new Vector2(1, 1);
            m_verticeArrayLeft[3].TextureCoordinate = new Vector2(1, 1);
            m_verticeArrayLeft[4].TextureCoordinate = new Vector2(0, 0);
            m_verticeArrayLeft[5].TextureCoordinate = new Vector2(1, 0);
            // The top face lies at y = +4000. u follows x, and v goes from 0 at z = +4000 to 1 at
            // z = -4000, so its v = 1 edge meets the front face's top edge, where the front has v
            // = 0.
            m_verticeArrayTop[0].Position = new Vector3(-value, value, -value);
            m_verticeArrayTop[1].Position = new Vector3(-value, value, value);
            m_verticeArrayTop[2].Position = new Vector3(value, value, -value);
            m_verticeArrayTop[3].Position = new Vector3(value, value, -value);
            m_verticeArrayTop[4].Position = new Vector3(-value, value, value);
            m_verticeArrayTop[5].Position = new Vector3(value, value, value);
            m_verticeArrayTop[0].TextureCoordinate = new Vector2(0, 1);
            m_verticeArrayTop[1].TextureCoordinate = new Vector2(0, 0);
            m_verticeArrayTop[2].TextureCoordinate = new Vector2(1, 1);
            m_verticeArrayTop[3].TextureCoordinate = new Vector2(1, 1);
            m_verticeArrayTop[4].TextureCoordinate = new Vector2(0, 0);
            m_verticeArrayTop[5].TextureCoordinate = new Vector2(1, 0);
            // The bottom face lies at y = -4000. u follows x, and v goes from 0 at z = -4000 to 1
            // at z = +4000, so its v = 0 edge meets the front face's bottom edge, where the front
            // has v = 1.
            m_verticeArrayBottom[0].Position = new Vector3(-value, -value, value);
            m_verticeArrayBottom[1].Position = new Vector3(-value, -value, -value);
            m_verticeArrayBottom[2].Position = new Vector3(value, -value, value);
            m_verticeArrayBottom[3].Position = new Vector3(value, -value, value);
            m_verticeArrayBottom[4].Position = new Vector3(-value, -value, -value);
            m_verticeArrayBottom[5].Position = new Vector3(value, -value, -value);
            m_verticeArrayBottom[0].TextureCoordinate = new Vector2(0, 1);
            m_verticeArrayBottom[1].TextureCoordinate = new Vector2(0, 0);
            m_verticeArrayBottom[2].TextureCoordinate = new Vector2(1, 1);
            m_verticeArrayBottom[3].TextureCoordinate = new Vector2(1, 1);
            m_verticeArrayBottom[4].TextureCoordinate = new Vector2(0, 0);
            m_verticeArrayBottom[5].TextureCoordinate = new Vector2(1, 0);
            // The back face lies at z = +4000. u runs from 0 at x = +4000 to 1 at x = -4000,
            // mirroring the front. Seen from inside the cube facing +z, where right is -x, the
            // back texture therefore reads left to right.
            m_verticeArrayBack[0].Position = new Vector3(value, -value, value);
            m_verticeArrayBack[1].Position = new Vector3(value, value, value);
            m_verticeArrayBack[2].Position = new Vector3(-value, -value, value);
            m_verticeArrayBack[3].Position = new Vector3(-value, -value, value);
            m_verticeArrayBack[4].Position = new Vector3(value, value, value);
            m_verticeArrayBack[5].Position = new Vector3(-value, value, value);
            m_verticeArrayBack[0].TextureCoordinate = new Vector2(0, 1);
            m_verticeArrayBack[1].TextureCoordinate = new Vector2(0, 0);
            m_verticeArrayBack[2].TextureCoordinate = new Vector2(1, 1);
            m_verticeArrayBack[3].TextureCoordinate = new Vector2(1, 1);
            m_verticeArrayBack[4].TextureCoordinate = new Vector2(0, 0);
            m_verticeArrayBack[5].TextureCoordinate = new Vector2(1, 0);
            m_myVertexDeclaration = new VertexDeclaration(m_device, VertexPositionTexture.VertexElements);
        }
        /// <summary>
        /// Draws the six faces with the given matrices. The cube sits wherever worldMatrix places
        /// it, so it surrounds the camera only when the world and view matrices keep the camera
        /// inside it.
        /// </summary>
        public void drawSkybox(Matrix projectionMatrix, Matrix viewMatrix, Matrix worldMatrix)
        {
          
            m_device.VertexDeclaration = m_myVertexDeclaration;
            // With depth testing on, the faces are tested against whatever is already in the depth
            // buffer.
            m_device.RenderState.DepthBufferEnable = true;
            m_renderEffect.Parameters["inputWorld"].SetValue(worldMatrix);
            m_renderEffect.Parameters["inputView"].SetValue(viewMatrix);
            m_renderEffect.Parameters["inputProjection"].SetValue(projectionMatrix);
            // Effect.Begin comes before the per-face texture changes. Each texture is set before
            // its pass Begin, which applies the parameters for that draw.
            m_renderEffect.Begin();
            m_renderEffect.Parameters["inputTexture"].SetValue(m_textureFront);
            foreach (EffectPass currentPass in m_renderEffect.CurrentTechnique.Passes)
            {
                currentPass.Begin();
                // Draws two triangles from the six-vertex array, so six faces give 12 triangles
                // per pass.
                m_device.DrawUserPrimitives(PrimitiveType.TriangleList, m_verticeArrayFront, 0, 2);
                currentPass.End();
            }
            m_renderEffect.Parameters["inputTexture"].SetValue(m_textureRight);
            foreach (EffectPass currentPass in m_renderEffect.CurrentTechnique.Passes)
            {
                currentPass.Begin();
                m_device.DrawUserPrimitives(PrimitiveType.TriangleList, m_verticeArrayRight, 0, 2);
                currentPass.End();
            }
            m_renderEffect.Parameters["inputTexture"].SetValue(m_textureLeft);
            foreach (EffectPass currentPass in m_renderEffect.CurrentTechnique.Passes)
            {
                currentPass.Begin();
                m_device.DrawUserPrimitives(PrimitiveType.TriangleList, m_verticeArrayLeft, 0, 2);
                currentPass.End();
            }
            m_renderEffect.Parameters["inputTexture"].SetValue(m_textureTop);
            foreach (EffectPass currentPass in m_renderEffect.CurrentTechnique.Passes)
            {
                currentPass.Begin();
                m_device.DrawUserPrimitives(PrimitiveType.TriangleList, m_verticeArrayTop, 0, 2);
                currentPass.End();
            }
            m_renderEffect.Parameters["inputTexture"].SetValue(m_textureBottom);
            foreach (EffectPass currentPass in m_renderEffect.CurrentTechnique.Passes)
            {
                currentPass.Begin();
                m_device.DrawUserPrimitives(PrimitiveType.TriangleList, m_verticeArrayBottom, 0, 2);
                currentPass.End();
            }
            m_renderEffect.Parameters["inputTexture"].SetValue(m_textureBack);
            foreach (EffectPass currentPass in m_renderEffect.CurrentTechnique.Passes)
            {
                currentPass.Begin();
                m_device.DrawUserPrimitives(PrimitiveType.TriangleList, m_verticeArrayBack, 0, 2);
                currentPass.End();
            }
            m_renderEffect.End();
        }
    }
}
