namespace Libs.Render.Particles
{
    /// <summary>
    /// What a particle system hands out of its emitter through IParticleSystem.Emitter. Nothing
    /// is read through it yet; IEmitter carries the members.
    /// </summary>
    public interface IParticleEmitter
    {
    }
}
