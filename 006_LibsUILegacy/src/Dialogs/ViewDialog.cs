/*
 * Base for dialogs drawn as a translucent horizontal black bar, with a centred caption at its top,
 * content in its middle and footer at its bottom, plus an optional spinning hourglass at the
 * screen centre. Subclasses set the three texts, UIAlpha and the display flags through the
 * protected properties. The constructor takes the small font, hourglass texture and bar from the
 * services passed in. A or B closes the dialog unless the Guide is shown, and RenderMode reports
 * Transparent so views beneath remain visible.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using BeltaRo.Input;
using BeltaRo.Math2;
using BeltaRo.Render;
using Libs.Render;
using Libs.UI.Properties;
using Libs.Util.Xna;

namespace Libs.UI.Legacy.Dialogs
{
    public abstract class ViewDialog<T> : ViewBaseEx  where T : ViewBaseServices
    {
        private const int TEXT_BORDER = 5;
        private const float DEFAULT_ALPHA = 0.6F;

        protected bool ShowBusyIcon { get { return m_bShowBusyIcon; } set { m_bShowBusyIcon = value; } }

        #region private definitions
        protected T m_baseServices;
        protected string Caption { get { return m_strCaption; } set { m_strCaption = value; } }
        protected string Content { get { return m_strContent; } set { m_strContent = value; } }
        protected string Footer { get { return m_strFooter; } set { m_strFooter = value; } }
        private float m_uiAlpha = DEFAULT_ALPHA;
        protected float UIAlpha { get { return m_uiAlpha; } set { m_uiAlpha = value; } }
        protected bool ShowDefaultUI { get { return m_bShowDefaultUI; } set { m_bShowDefaultUI = value; } }
        private bool m_bShowDefaultUI = true;
        private string m_strCaption = String.Empty;
        private string m_strContent = String.Empty;
        private string m_strFooter = String.Empty;
        protected SpriteFont m_font = null;
        protected SpriteFont Font { get { return m_font; } set { m_font = value; } }
        
        /// <summary>
        /// Static, so every dialog shares one hourglass rotation, and each Update of any dialog
        /// showing the busy icon advances it.
        /// </summary>
        private static float m_hourglassAngle = 0f;
        private Texture2D m_texHourGlass = null;
        private SpriteBatch m_spriteBatch = null;
        private bool m_bShowBusyIcon = false;
        private BlackBar m_blackBar = null;
        #endregion

        #region public methods
        public ViewDialog(T baseServices)
        {
            m_baseServices = baseServices;
            m_font = baseServices.UITexMgr.FontSmall;
            m_spriteBatch = new SpriteBatch(baseServices.Device);
            m_texHourGlass = baseServices.ContentMgr.Load<Texture2D>("Hourglass");
            m_blackBar = new BlackBar(baseServices.Device);
            // The bar is one seventh of the viewport height, e.g. 720 / 7 = 102 pixels with
            // integer division.
            m_blackBar.Height = this.m_baseServices.Device.Viewport.Height / 7;
        }

        public override void OnButtonStatusChanged(IViewMgr viewMgr, VirtualButtons btn, bool bPressed)
        {
            // While the Guide is visible, button presses are ignored and do not close the dialog.
            if (GuideEx.IsVisible) return;

            if (bPressed)
            {
                switch (btn)
                {
                    case VirtualButtons.ButtonA:
                    case VirtualButtons.ButtonB:
                        viewMgr.Close(this);
                        break;
                    default:
                        break;
                }
            }
        }

        public override void Update(IViewMgr viewMgr)
        {
            if (m_bShowBusyIcon) UpdateHourglass();

            base.Update(viewMgr);
        }

        public override void Draw()
        {
            if (m_bShowDefaultUI)
            {
                // The bar's opacity combines the dialog's own UIAlpha with the view-level alpha,
                // e.g. 0.9 × 0.5 = 0.45 when ViewAlpha is at half.
                m_blackBar.Alpha = UIAlpha * ViewAlpha;
                m_blackBar.Draw();
                Rectangle rect = m_blackBar.ScreenSpaceRect;

                Color textColor = new Color(1f, 1f, 1f, ViewAlpha);

                Vector2 size = Font.MeasureString(m_strFooter);

                int posForTitle = rect.Y + TEXT_BORDER;
                // The footer's top is placed so that its measured height ends TEXT_BORDER pixels
                // above the bar's bottom edge.
                int posForFooter = (int)(rect.Bottom - TEXT_BORDER - size.Y);
                TextHelper.DrawCenteredText(m_spriteBatch, Font, posForTitle, rect.Width, m_strCaption, textColor, 0);
                TextHelper.DrawCenteredText(m_spriteBatch, Font, rect, m_strContent, textColor, 0);
                TextHelper.DrawCenteredText(m_spriteBatch, Font, posForFooter, rect.Width, m_strFooter, textColor, 0);
            }

            if (m_bShowBusyIcon) DrawHourglass();

            base.Draw();
        }

        public override ViewRenderMode RenderMode
        {
            get { return ViewRenderMode.Transparent; }
        }
        #endregion

        #region private methods
        private void UpdateHourglass()
        {
            // Adds one degree, in radians, per call; the angle keeps growing without wrapping.
            m_hourglassAngle += MathHelper.ToRadians(1f);
        }

        private void DrawHourglass()
        {
            GraphicsDevice device = m_baseServices.Device;
            Viewport viewport = device.Viewport;
            int sourceWidth = m_texHourGlass.Width, sourceHeight = m_texHourGlass.Height;
            int originX = sourceWidth / 2, originY = sourceHeight/2;
            Vector2 vPos = Vector2.Zero;
            vPos.X = (int)viewport.Width/2;
            vPos.Y = (int)viewport.Height/2;
            Color color = new Color(1f, 1f, 1f, ViewAlpha);
            m_spriteBatch.Begin();
            // Rotates around the texture centre at 0.4 scale, so the icon spins in place at the
            // viewport centre.
            m_spriteBatch.Draw(m_texHourGlass, vPos, null, color, m_hourglassAngle,
                new Vector2((float)originX, (float)originY), 0.4f, SpriteEffects.None, 0f);
            m_spriteBatch.End();
        }
        #endregion
    }
}
