namespace ClassicardLib.Client.View.Game
{
    using System;
    using Graphics = Microsoft.Xna.Framework.Graphics;
    using Facade = ClassicardLib.Facade;
    using Facade.Model;
    using Libs.Render.Particles;
    using Libs.Audio;
    using BeltaRo.Transition;
    using Xna = Microsoft.Xna.Framework;

    /// <summary>
    /// Shows a player's turn timer on screen, with its alpha and scale animated.
    /// </summary>
    public class GameTimer
    {
        IGame m_game;
        byte m_connId;
        TransitionValue m_alpha;
        TransitionValue m_scale;
        ICommand m_playerLastCommand;
        /// <summary>
        /// Version of the last command, kept with the command itself.
        /// </summary>
        int m_playerLastCommandVersion;
        DateTime m_playerLastCommandTime;
        int m_commandTimeLeft;
        /// <summary>
        /// Static and read-only, so all timers share one set of rectangles.
        /// </summary>
        static readonly Xna.Rectangle[] m_timerRectArray;

        Xna.Vector2 m_pos;

        ParticleSystemManager m_particleMgr;
        IParticleSystem m_ps;

        public Xna.Vector2 Position
        {
            get { return m_pos; }
            set { m_pos = value; }
        }
    }
}
