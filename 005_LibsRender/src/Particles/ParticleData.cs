using Microsoft.Xna.Framework;

namespace Libs.Render.Particles
{
    /// <summary>
    /// The per-particle state that is not uploaded to the vertex buffer: how the particle moves,
    /// grows and changes colour each update, and how many updates it has left.
    /// </summary>
    public struct ParticleData
    {
        /// <summary>
        /// Added to the position each update.
        /// </summary>
        public Vector3 Velocity;

        /// <summary>
        /// The position before the last update.
        /// </summary>
        public Vector3 OldPos;

        /// <summary>
        /// Added to the colour each update.
        /// </summary>
        public Vector4 ColorDelta;

        /// <summary>
        /// The colour before the last update.
        /// </summary>
        public Vector4 OldColor;

        /// <summary>
        /// Added to the size each update.
        /// </summary>
        public float SizeDelta;

        /// <summary>
        /// Updates left to live; the particle dies on the update that finds it at zero.
        /// </summary>
        public int Decay;
    }
}
