/*
 * Shows a full-screen background texture with a faint version string. When the view gets a Focus
 * event with true, it closes itself two Updates later. If the game runs in trial mode it first
 * pushes a trial promo view. Draw either stretches the texture to the viewport or scales it to the
 * viewport height and centres it horizontally.
 */
using System;
using Libs.UI;
using Microsoft.Xna.Framework.Graphics;
using BeltaRo.Render;
using Microsoft.Xna.Framework;

namespace Libs.UI.Legacy.View {
    public class MenuBackgroundImage<T> : ViewBase where T : ViewBaseServices {
        private T m_baseServices;

        private Texture2D m_texBackground;

        private State m_state;

        private string m_strPromoPic;

        private string m_strModelVersion;

        bool m_bScale;



        public MenuBackgroundImage(T baseServices, string strImageFile, string strVersion, string strPromoPic, bool bScale) {
            m_baseServices = baseServices;
            m_texBackground = m_baseServices.ContentMgr.Load<Texture2D>(strImageFile);
            m_state = State.Showing;
            m_strModelVersion = strVersion;
            m_strPromoPic = strPromoPic;
            m_bScale = bScale;
        }



        public override void OnEvent(ViewEvent viewEvent, bool b) {
            switch (viewEvent) {
                case ViewEvent.Focus:
                    // Only the Showing state reacts, so repeated focus events do not restart the
                    // close sequence.
                    if (b == true && m_state == State.Showing) {
                        m_state = State.BeginClose;
                    }
                    break;
            }
            base.OnEvent(viewEvent, b);
        }



        public override void Update(IViewMgr viewMgr) {
            // BeginClose and Closing each take one Update, so the view closes on the second Update
            // after the focus event; Closed does nothing further.
            switch (m_state) {
                case State.BeginClose:
                    m_state = State.Closing;
                    break;

                case State.Closing:
                    m_state = State.Closed;
                    if (Util.Xna.GuideEx.IsTrialMode) {
                        // The promo is pushed before this view closes.
                        viewMgr.Push(new MenuTrialPromo<T>(m_baseServices, m_strPromoPic));
                    }
                    viewMgr.Close(this);
                    break;
            }
            base.Update(viewMgr);
        }



        public override void Draw() {
            GraphicsDevice d = m_baseServices.Device;
            SpriteBatch sb = m_baseServices.SpriteBatch;
            Viewport v = d.Viewport;

            // The unscaled path keeps the aspect ratio. For example, a 1600x900 texture on a
            // 1024x768 viewport scales by about 0.853 to 1365 pixels wide. halfDiff is then 171,
            // so the rect starts at -171 and crops both sides equally.
            float scaleHeight = ((float)v.Height / (float)m_texBackground.Height);
            float scaledWidth = m_texBackground.Width * scaleHeight;
            int halfDiff = (int)Math.Round((scaledWidth - v.Width) / 2.0f);
            Color color = new Color(1.0f, 1.0f, 1.0f, 0.4f);

            Rectangle rect;
            if (m_bScale) {
                rect = new Rectangle(0, 0, v.Width, v.Height);
            } else {
                rect = new Rectangle(-halfDiff, 0, (int)Math.Round(scaledWidth), v.Height);
            }
            // The version text is placed at y 630, with x 115 on viewports 1280 or wider and 200
            // otherwise, and is drawn white at 40% alpha.
            int modelX = (v.Width >= 1280) ? 115 : 200;
            
            sb.Begin(SpriteBlendMode.AlphaBlend);
            sb.Draw(m_texBackground, rect, Color.White);
            sb.DrawString(m_baseServices.UITexMgr.FontSmall, m_strModelVersion, new Vector2(modelX, 630.0f), color);
            sb.End();

            base.Draw();
        }



        enum State {
            Showing,
            BeginClose,
            Closing,
            Closed
        }
    }
}
