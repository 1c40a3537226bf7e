/*
 * Moves a horizontal position linearly across the viewport width over a fixed number of Update
 * calls. When fading in it goes from the right edge to 0, otherwise from 0 to the right edge.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BeltaRo.Math2;

namespace Libs.UI.Legacy.Effects
{
    public class Scroll : IEffect
    {
        public bool IsCompleted { get { return m_ticks >= m_tickTarget; } }
        public float Pos { get { return m_pos; } }

        public Scroll(Viewport viewport)
        {
            m_viewport = viewport;
        }

        public void SetType(bool bFadeIn, int time, bool bFullscreenFade)
        {
            m_ticks = 0;
            m_tickTarget = time;

            if (bFadeIn)
            {
                m_pos = m_viewport.Width;
                m_posTarget = 0;
            }
            else
            {
                m_pos = 0;
                m_posTarget = m_viewport.Width;
            }
            // Step per tick, e.g. a width of 1280 over 32 ticks gives -40 when fading in. With
            // time 0, IsCompleted is already true, so Update only snaps to the target.
            m_posAdd = (m_posTarget - m_pos) / time;
        }

        public bool Update()
        {
            if (!IsCompleted)
            {
                m_ticks++;
                m_pos += m_posAdd;
            }
            else
            {
                // Snaps to the exact target, removing any float drift from the summed steps;
                // Update returns true only while steps remain.
                m_pos = m_posTarget;
            }
            return !IsCompleted;
        }

        private Viewport m_viewport;
        private int m_ticks;
        private int m_tickTarget;
        private float m_pos;
        private float m_posTarget;
        private float m_posAdd;
    }
}
