/*
 * Shows a countdown icon and number for the pending command of one connection. Update, called each
 * frame before Draw, finds that connection's command that waits for an answer, restarts the clock
 * when the command or its version changes, and sets and advances the eased alpha and scale. Draw
 * then renders the timer texture and the whole seconds left at Position, with that alpha and size.
 * Alpha falls to zero whenever no command waits or the game has no time limit, and Draw then draws
 * nothing.
 */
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

    public class GameTimer
    {
        IGame m_game;
        byte m_connId;
        TransitionValue m_alpha;
        TransitionValue m_scale;
        ICommand m_playerLastCommand;
        int m_playerLastCommandVersion;
        DateTime m_playerLastCommandTime;
        int m_commandTimeLeft;
        static readonly Xna.Rectangle[] m_timerRectArray;

        Xna.Vector2 m_pos;

        ParticleSystemManager m_particleMgr;
        IParticleSystem m_ps;

        Graphics.SpriteBatch m_spriteBatch;
        View.IGameTextureManager m_texMgr;

        /// <summary>
        /// The icon's side in pixels at scale 1. Draw multiplies it by the scale, so it becomes 72
        /// at 1.5.
        /// </summary>
        const int ICON_SIZE = 48;

        public Xna.Vector2 Position
        {
            get { return m_pos; }
            set { m_pos = value; }
        }

        /// <summary>
        /// The time left to answer the command of the player on connection connId, at pos: the
        /// game's response time limit counted from when the command came. It shows only while
        /// such a command waits and the game has a limit; at 0 the server lets the AI answer.
        /// </summary>
        public GameTimer(IGame game, byte connId, View.IGameTextureManager texMgr, Graphics.SpriteBatch spriteBatch, Xna.Vector2 pos)
        {
            m_game = game;
            m_connId = connId;
            m_texMgr = texMgr;
            m_spriteBatch = spriteBatch;
            m_pos = pos;
            // Both values ease over 15 steps. Scale starts at its full 1.0 so that the icon
            // doesn't grow in from zero.
            m_alpha = new TransitionValue(15);
            m_scale = new TransitionValue(15);
            m_scale.ActualValue = 1.0f;
        }

        public void Update()
        {
            ICommand cmd = null;
            // If several players share the connection, the last matching one in player order wins.
            // AFK players, locked commands and commands handed to the AI count as no command.
            for (int i = 0; i < m_game.Players.Count; i++)
            {
                ICommand pending = m_game.Players[i].GetPendingCommand();
                if (m_game.Players[i].ConnId == m_connId && !m_game.Players[i].IsAFK && pending != null && !pending.IsLocked && !pending.AskAI)
                {
                    cmd = pending;
                }
            }
            // The version check catches the same command object being reissued, which a reference
            // comparison alone would miss.
            if (cmd != m_playerLastCommand || (cmd != null && cmd.CommandVersion != m_playerLastCommandVersion))
            {
                m_playerLastCommand = cmd;
                m_playerLastCommandVersion = cmd != null ? cmd.CommandVersion : 0;
                m_playerLastCommandTime = DateTime.Now;
            }
            bool bActive = cmd != null && m_game.ResponseTimeLimit > 0;
            // For example, with a 30 s limit and 12.4 s elapsed, left is 17.6 and is shown as 18.
            // Past the limit left goes negative and is clamped to 0.
            double left = m_game.ResponseTimeLimit - (DateTime.Now - m_playerLastCommandTime).TotalSeconds;
            m_commandTimeLeft = bActive ? Math.Max(0, (int)Math.Ceiling(left)) : 0;
            m_alpha.Value = bActive ? 1.0f : 0.0f;
            // The last five seconds the timer grows.
            m_scale.Value = (bActive && m_commandTimeLeft <= 5) ? 1.5f : 1.0f;
            m_alpha.Update();
            m_scale.Update();
        }

        public void Draw()
        {
            // Skips drawing when Update has set the alpha to about zero, that is, when no timed
            // command waits.
            if (m_alpha.Value < 0.001f)
            {
                return;
            }
            Graphics.Color color = new Graphics.Color(1.0f, 1.0f, 1.0f, m_alpha.Value);
            int size = (int)(ICON_SIZE * m_scale.Value);
            string strTime = m_commandTimeLeft.ToString();
            m_spriteBatch.Begin(Graphics.SpriteBlendMode.AlphaBlend);
            m_spriteBatch.Draw(m_texMgr.Timer, new Xna.Rectangle((int)m_pos.X, (int)m_pos.Y, size, size), color);
            // The number sits 8 pixels right of the icon and is centred on it vertically: (size -
            // LineSpacing) / 2.
            m_spriteBatch.DrawString(m_texMgr.Font, strTime, new Xna.Vector2(m_pos.X + size + 8, m_pos.Y + (size - m_texMgr.Font.LineSpacing) / 2), color);
            m_spriteBatch.End();
        }
    }
}
