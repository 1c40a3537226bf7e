namespace Libs.Render.Particles
{
    /// <summary>
    /// A particle system as the code that set it up keeps it: its emitter and how many particles
    /// are alive. The manager drives it through IManagedParticleSystem.
    /// </summary>
    public interface IParticleSystem
    {
        /// <summary>
        /// The emitter, read-only.
        /// </summary>
        IParticleEmitter Emitter { get; }

        /// <summary>
        /// The emitter the system emits from; assigning one replaces it from the next update.
        /// </summary>
        IEmitter EmitterEx { get; set; }

        int ParticleCount { get; }
    }
}
