using System.Collections.Generic;
using BeltaRo.Math2;

namespace Libs.Render.Particles
{
    /// <summary>
    /// Owns a set of particle systems: updates them all each frame with its own random generator,
    /// drops each one whose Update reports it has ended, and draws the rest in the order they
    /// were added.
    /// </summary>
    public class ParticleSystemManager
    {
        #region Member Vars:
        List<IManagedParticleSystem> m_systems = new List<IManagedParticleSystem>();
        MersenneTwister m_rnd = new MersenneTwister();
        #endregion

        #region Properties:
        /// <summary>
        /// Systems still running.
        /// </summary>
        public int Count
        {
            get { return m_systems.Count; }
        }
        #endregion

        #region Public Methods:
        public void Add(IManagedParticleSystem system)
        {
            m_systems.Add(system);
        }

        /// <summary>
        /// Updates every system once; those whose Update returns false are dropped.
        /// </summary>
        public void Update()
        {
            for (int i = 0; i < m_systems.Count; )
            {
                if (m_systems[i].Update(m_rnd))
                    i++;
                else
                    m_systems.RemoveAt(i);
            }
        }

        public void Draw()
        {
            foreach (IManagedParticleSystem system in m_systems)
                system.Draw();
        }

        /// <summary>
        /// Drops every system.
        /// </summary>
        public void Clear()
        {
            m_systems.Clear();
        }
        #endregion
    }
}
