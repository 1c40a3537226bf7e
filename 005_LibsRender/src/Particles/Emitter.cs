using System;
using Microsoft.Xna.Framework;
using BeltaRo.Math2;

namespace Libs.Render.Particles
{
    /// <summary>
    /// Emits particles from the system's origin each update. Each particle flies off in a
    /// direction given by Pitch, its angle from the +Y axis, and Yaw, its turn about that axis
    /// (0 keeps it in the XY plane, leaning towards +X); it lives Decay updates, moving Speed units
    /// per update and going from StartSize to EndSize and StartColor to EndColor over its life.
    /// Each "Var" value spreads its parameter evenly by up to that much either way.
    /// </summary>
    public class Emitter : IEmitter
    {
        #region Member Vars:
        int m_emitterDecayTime = -1;
        int m_emitterDecay = -1;

        float m_emitsPerFrame;
        float m_emitsPerFrameVar;
        /// <summary>
        /// The fraction of a particle carried over to the next update, so rates below one per
        /// update still emit on average.
        /// </summary>
        float m_emitCarry;

        float m_pitch;
        float m_pitchVar;
        float m_yawVar;
        float m_decay;
        float m_decayVar;
        float m_speed;
        float m_speedVar;
        float m_startSize;
        float m_endSize;
        Vector4 m_startColor = Vector4.One;
        Vector4 m_endColor = Vector4.One;
        #endregion

        #region Properties:
        /// <summary>
        /// How many updates the emitter lasts; below zero (the default) it lasts forever. Setting
        /// it restarts the countdown in EmitterDecay.
        /// </summary>
        public int EmitterDecayTime
        {
            get { return m_emitterDecayTime; }
            set
            {
                m_emitterDecayTime = value;
                m_emitterDecay = value;
            }
        }
        public int EmitterDecay
        {
            get { return m_emitterDecay; }
            set { m_emitterDecay = value; }
        }
        /// <summary>
        /// Particles per update; a fraction is carried over to the next update.
        /// </summary>
        public float EmitsPerFrame
        {
            set { m_emitsPerFrame = value; }
        }
        public float EmitsPerFrameVar
        {
            set { m_emitsPerFrameVar = value; }
        }
        /// <summary>
        /// Angle from the +Y axis, in radians.
        /// </summary>
        public float Pitch
        {
            set { m_pitch = value; }
        }
        public float PitchVar
        {
            set { m_pitchVar = value; }
        }
        /// <summary>
        /// Spread of the turn about the Y axis, in radians; the turn itself is 0.
        /// </summary>
        public float YawVar
        {
            set { m_yawVar = value; }
        }
        /// <summary>
        /// Life of a particle in updates; rounded, and at least one.
        /// </summary>
        public float Decay
        {
            set { m_decay = value; }
        }
        public float DecayVar
        {
            set { m_decayVar = value; }
        }
        /// <summary>
        /// Distance moved per update at emission.
        /// </summary>
        public float Speed
        {
            set { m_speed = value; }
        }
        public float SpeedVar
        {
            set { m_speedVar = value; }
        }
        public float StartSize
        {
            set { m_startSize = value; }
        }
        public float EndSize
        {
            set { m_endSize = value; }
        }
        public Vector4 StartColor
        {
            set { m_startColor = value; }
        }
        public Vector4 EndColor
        {
            set { m_endColor = value; }
        }
        #endregion

        #region Public Methods:
        public void Emit(MersenneTwister rnd, VertexPositionColorSize[] positions, ParticleData[] data, ref int particleCount)
        {
            m_emitCarry += m_emitsPerFrame + rnd.RandomS(-m_emitsPerFrameVar, m_emitsPerFrameVar);
            if (m_emitCarry < 0)
                m_emitCarry = 0;
            int count = (int)m_emitCarry;
            m_emitCarry -= count;

            for (int i = 0; i < count && particleCount < positions.Length && particleCount < data.Length; i++)
            {
                float pitch = m_pitch + rnd.RandomS(-m_pitchVar, m_pitchVar);
                float yaw = rnd.RandomS(-m_yawVar, m_yawVar);
                float speed = m_speed + rnd.RandomS(-m_speedVar, m_speedVar);
                int decay = Math.Max(1, (int)Math.Round(m_decay + rnd.RandomS(-m_decayVar, m_decayVar)));

                float sinPitch = (float)Math.Sin(pitch);
                Vector3 direction = new Vector3(sinPitch * (float)Math.Cos(yaw),
                                                (float)Math.Cos(pitch),
                                                sinPitch * (float)Math.Sin(yaw));

                // Colour and size change by equal steps, so they reach their end values on the
                // particle's last update.
                positions[particleCount].Position = Vector3.Zero;
                positions[particleCount].Color = m_startColor;
                positions[particleCount].Size = m_startSize;

                data[particleCount].Velocity = direction * speed;
                data[particleCount].OldPos = Vector3.Zero;
                data[particleCount].ColorDelta = (m_endColor - m_startColor) / decay;
                data[particleCount].OldColor = m_startColor;
                data[particleCount].SizeDelta = (m_endSize - m_startSize) / decay;
                data[particleCount].Decay = decay;

                particleCount++;
            }
        }
        #endregion
    }
}
