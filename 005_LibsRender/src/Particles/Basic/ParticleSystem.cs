/*
 * Runs a pool of point-sprite particles fed by one emitter. Update lets the emitter add particles,
 * moves the live ones and packs dead ones past the live count. Draw uploads the live range to a
 * vertex buffer and renders it with the PointSprites effect, using the blend factors, texture,
 * color and matrices held in ParticleSystemBase. m_positions and m_data are parallel arrays: index
 * i in both describes the same particle, and only indices below m_particleCount are live.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using BeltaRo.Math2;

namespace Libs.Render.Particles.Basic
{
    public class ParticleSystem : ParticleSystemBase, IManagedParticleSystem, IParticleSystem {

        /// <summary>
        /// Sets the capacity of both particle arrays and of the vertex buffer.
        /// </summary>
        const int MAX_PARTICLES = 1000;

        GraphicsDevice  m_device;
        Effect          m_effectPointSprites;
        VertexDeclaration     m_vertexDecl;
        VertexBuffer    m_vertexBuffer;

        VertexPositionColorSize[] m_positions = new VertexPositionColorSize[MAX_PARTICLES];
        ParticleData[]      m_data = new ParticleData[MAX_PARTICLES];
        int                 m_particleCount;
        IEmitter            m_emitter;

        public ParticleSystem(GraphicsDevice device, ContentManager contentMgr, Texture2D texDefault) : 
                                                                                            base(texDefault)
        {
            m_device = device;

            m_effectPointSprites = contentMgr.Load<Effect>("Effects/PointSprites");
            m_vertexDecl = new VertexDeclaration(device, VertexPositionColorSize.VertexElements);

            m_vertexBuffer = new VertexBuffer(device, VertexPositionColorSize.SizeInBytes * MAX_PARTICLES,
                                             BufferUsage.Points);

            m_particleCount = 0;           

            Emitter em = new Emitter();
                    em.EmitterDecayTime = -1; // emitter lasts forever
                    em.EmitsPerFrame = 1f;
                    em.EmitsPerFrameVar = 0f;
                    em.Pitch = 0f;
                    // 40 degrees in radians: 40 / 180 * pi is about 0.698.
                    em.PitchVar = 40.0f / 180.0f * MathHelper.Pi;
                    em.YawVar = 0f;
                    em.Decay = 50f;
                    em.DecayVar = 20f;
                    em.Speed = 3f;
                    em.SpeedVar = 2.5f;
                    em.StartColor = Vector4.One;
                    em.EndColor = new Vector4(1, 1, 0, 0); //slightly yellow transparent
                    em.StartSize = 55f;
                    em.EndSize = 100f;
            m_emitter = em;
        }
        
        public IEmitter EmitterEx {
            get {
                return m_emitter;
            }
            set {
                m_emitter = value;
            }
        }
        /// <summary>
        /// Advances the system one step and returns whether any particle is still live, whether or
        /// not the emitter has expired.
        /// </summary>
        public bool Update(MersenneTwister rnd)
        {
            bool stillactive = true;
            // A negative EmitterDecayTime skips this countdown. Otherwise EmitterDecay drops by
            // one on each call. Once it goes below zero it is clamped back to 0 and nothing is
            // emitted. The next call takes it below zero again, so emission stays off from then
            // on.
            if (m_emitter.EmitterDecayTime >= 0)
            {
                m_emitter.EmitterDecay--;
                if (m_emitter.EmitterDecay < 0)
                {
                    m_emitter.EmitterDecay = 0;
                    stillactive = false;
                }
            }
            //check for new particles from emitter
            if (stillactive)
                m_emitter.Emit(rnd, 
                               m_positions,
                               m_data,
                               ref m_particleCount);

            // Force is added to each live particle's velocity after that velocity has moved the
            // particle, so a change in Force reaches positions one step later.
            Vector3 drag = this.Force;

            //update current particles
            for (int i = 0; i < m_particleCount; i++)
            {
                // Decay counts the remaining steps: a particle with Decay 2 moves on two calls and
                // is removed on the third.
                if (m_data[i].Decay > 0)
                {
                    m_data[i].OldPos = m_positions[i].Position;
                    Vector3.Add(ref m_positions[i].Position, ref m_data[i].Velocity, out m_positions[i].Position);
                    Vector3.Add(ref m_data[i].Velocity, ref drag, out m_data[i].Velocity);
                    m_positions[i].Size += m_data[i].SizeDelta;
                    m_data[i].OldColor = m_positions[i].Color;
                    Vector4.Add(ref m_positions[i].Color, ref m_data[i].ColorDelta, out m_positions[i].Color);
                    m_data[i].Decay--;
                }
                else
                {
                    //swap with last active particle & clear dead 
                    m_particleCount--;
                    // The dead particle swaps with the last live one, and slot i is visited again
                    // so the particle moved into it is updated in this call too.
                    VertexPositionColorSize tmpPos = m_positions[m_particleCount];
                    m_positions[m_particleCount] = m_positions[i];
                    m_positions[i] = tmpPos;

                    ParticleData tmpData = m_data[m_particleCount];
                    m_data[m_particleCount] = m_data[i];
                    m_data[i] = tmpData;
                    i--;
                }
            }
            return m_particleCount > 0;
        }


        /// <summary>
        /// Only the first m_particleCount entries are uploaded and drawn, as one point sprite each.
        /// </summary>
        public void Draw()
        {
            // Don't try to draw if there are no particles or no texture
            if (m_particleCount <= 0 || Texture == null)
                return;

            GraphicsDevice device = m_device;
            m_vertexBuffer.SetData<VertexPositionColorSize>(m_positions, 0, m_particleCount);

            // With depth testing off, particles are not hidden by nearer geometry and simply draw
            // in array order.
            device.RenderState.DepthBufferEnable = false;
            device.RenderState.CullMode = CullMode.CullCounterClockwiseFace;

            device.RenderState.AlphaBlendEnable = true;
            device.RenderState.AlphaSourceBlend = Blend.One;
            device.RenderState.AlphaDestinationBlend = Blend.Zero;

            // Color blending uses the factors from the base class, which start as SourceAlpha and
            // One.
            device.RenderState.DestinationBlend = this.DestinationBlend;
            device.RenderState.SourceBlend = this.SourceBlend;

            device.RenderState.PointSpriteEnable = true;
            device.RenderState.BlendFactor = Microsoft.Xna.Framework.Graphics.Color.White;

            // XNA multiplies row vectors, so World is applied first and Projection last.
            Matrix worldViewProjMatrix = this.World * this.View * this.Projection;
            m_effectPointSprites.Parameters["WorldViewProjection"].SetValue(worldViewProjMatrix);
            m_effectPointSprites.Parameters["Tex0"].SetValue(this.Texture);
            m_effectPointSprites.Parameters["Color"].SetValue(this.Color);

            device.VertexDeclaration = this.m_vertexDecl;
            device.Vertices[0].SetSource(m_vertexBuffer, 0, VertexPositionColorSize.SizeInBytes);

            m_effectPointSprites.Begin();
            m_effectPointSprites.CurrentTechnique.Passes[0].Begin();
            
                m_device.DrawPrimitives(PrimitiveType.PointList, 0, m_particleCount);

            m_effectPointSprites.CurrentTechnique.Passes[0].End();
            m_effectPointSprites.End();

            device.Vertices[0].SetSource(null, 0, 0); //leave no dangling references
        }

        /// <summary>
        /// Returns the same emitter object as EmitterEx, read-only and typed as IParticleEmitter.
        /// </summary>
        public IParticleEmitter Emitter {
            get  { return m_emitter; }
        }
        public int ParticleCount {
            get  { return m_particleCount; }
        }
    }
}
