using BeltaRo.Math2;

namespace Libs.Render.Particles
{
    /// <summary>
    /// Creates new particles for a particle system, and carries the countdown that tells the
    /// system how long it may still emit.
    /// </summary>
    public interface IEmitter : IParticleEmitter
    {
        /// <summary>
        /// How many updates the emitter lasts; below zero it lasts forever and the system does
        /// not count EmitterDecay down.
        /// </summary>
        int EmitterDecayTime { get; }

        /// <summary>
        /// The updates left; the particle system counts it down once per update and stops
        /// emitting when it drops below zero.
        /// </summary>
        int EmitterDecay { get; set; }

        /// <summary>
        /// Appends this frame's new particles at index particleCount and up, raising particleCount
        /// by their number; no particle is added once the arrays are full. positions and data are
        /// parallel: index i of each describes the same particle.
        /// </summary>
        void Emit(MersenneTwister rnd, VertexPositionColorSize[] positions, ParticleData[] data, ref int particleCount);
    }
}
