/*
 * Steps an alpha value linearly between opaque and transparent over a set number of Update calls.
 * For a fullscreen fade it also draws a black quad with that alpha over the screen. SetType
 * configures each fade and must be called before Update and Draw.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Libs.Render;

namespace Libs.UI.Legacy.Effects {
    public class Fade : IEffect {
        private GraphicsDevice m_device;
        private BasicEffect m_effect;
        private DrawQuad m_quad;

        private float m_alpha;
        private float m_alphaAdd;
        private float m_alphaTarget;

        private int m_ticks;
        private int m_tickTarget;
        private bool m_bFullscreenFade;

        public bool IsCompleted {
            get {
                return m_ticks >= m_tickTarget;
            }
        }

        public float Alpha {
            get {
                return m_alpha;
            }
        }



        public Fade(GraphicsDevice device) {
            m_device = device;
            m_effect =
                new BasicEffect(device, null);
            m_quad = new DrawQuad(device);
        }



        /// <summary>
        /// A fade-in runs alpha from 1 to 0, and a fade-out from 0 to 1. The time argument is the
        /// number of Update calls. For example, time 4 on a fade-in gives a step of -0.25 per call.
        /// </summary>
        public void SetType(bool bFadeIn, int time, bool bFullscreenFade) {
            m_bFullscreenFade = bFullscreenFade;
            m_ticks = 0;
            m_tickTarget = time;
            if (bFadeIn) {
                m_alpha = 1.0f;
                m_alphaTarget = 0.0f;
            } else {
                m_alpha = 0.0f;
                m_alphaTarget = 1.0f;
            }
            m_alphaAdd = (m_alphaTarget - m_alpha) / time;
        }



        /// <summary>
        /// Returns true when a step was taken. Once the tick count is reached it snaps alpha to the
        /// target, removing float rounding left by the steps, and returns false.
        /// </summary>
        public bool Update() {
            if (IsCompleted == false) {
                m_ticks++;
                m_alpha += m_alphaAdd;
            } else {
                m_alpha = m_alphaTarget;
                return false;
            }
            return true;
        }



        public void Draw() {
            // Draws nothing unless the fade was set as fullscreen. Only AlphaBlendEnable is
            // switched back afterwards; the blend factors stay as set here.
            if (m_bFullscreenFade) {
                m_device.RenderState.AlphaBlendEnable = true;
                m_device.RenderState.DestinationBlend = Blend.InverseSourceAlpha;
                m_device.RenderState.SourceBlend = Blend.SourceAlpha;
                m_effect.DiffuseColor = Color.Black.ToVector3();
                m_effect.Alpha = m_alpha;
                m_quad.Draw(m_effect);
                m_device.RenderState.AlphaBlendEnable = false;
            }
        }
    }
}
