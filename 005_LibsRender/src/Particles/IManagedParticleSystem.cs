using BeltaRo.Math2;

namespace Libs.Render.Particles
{
    /// <summary>
    /// A particle system as ParticleSystemManager drives it: one Update and one Draw per frame.
    /// </summary>
    public interface IManagedParticleSystem
    {
        /// <summary>
        /// Advances the system one frame, drawing any randomness from rnd. Returns false once the
        /// system has ended; the manager then drops it.
        /// </summary>
        bool Update(MersenneTwister rnd);

        void Draw();
    }
}
