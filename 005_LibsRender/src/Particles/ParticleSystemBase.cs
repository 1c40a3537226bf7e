/*
 * Holds the rendering settings that particle systems share: texture, tint color, blend factors, a
 * per-step force, and the world, view and projection matrices. Subclasses read these in their own
 * update and draw code. ParticleSystem adds Force to each velocity and feeds the rest to its
 * effect and render state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Libs.Render.Particles
{
    public abstract class ParticleSystemBase
    {
        /// <summary>
        /// May be null, in which case ParticleSystem.Draw skips drawing.
        /// </summary>
        Texture2D m_texture;
        Blend m_sourceBlend = Blend.SourceAlpha; //nice glow look
        Blend m_destinationBlend = Blend.One; //nice glow look

        /// <summary>
        /// Zero by default, so particles keep their emitted velocity until a force is set.
        /// </summary>
        Vector3 m_force = Vector3.Zero;
        Vector4 m_color = Vector4.One;

        Matrix m_projectionMatrix;
        Matrix m_viewMatrix;
        Matrix m_worldMatrix;

        public ParticleSystemBase(Texture2D texDefault)
        {
            m_texture = texDefault;
        }
        public Texture2D Texture
        {
            get                        { return m_texture; }
            set                        { m_texture = value; }
        }
        public Vector4 Color
        {
            get  { return m_color; }
            set  { m_color = value; }
        }
        public Blend SourceBlend {
            get  { return m_sourceBlend; }
            set  { m_sourceBlend = value; }
        }
        public Blend DestinationBlend {
            get  { return m_destinationBlend; }
            set   { m_destinationBlend = value; }
        }
        public Vector3 Force {
            get  { return m_force; }
            set { m_force = value; }
        }
        public Matrix Projection {
            get { return m_projectionMatrix; }
            set { m_projectionMatrix = value; }
        }
        public Matrix View {
            get { return m_viewMatrix; }
            set { m_viewMatrix = value; }
        }
        public Matrix World {
            get { return m_worldMatrix; }
            set { m_worldMatrix = value; }
        }
    }
}
