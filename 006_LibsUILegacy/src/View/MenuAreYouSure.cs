/*
 * A yes/no confirmation menu drawn over the current screen. Init adds the two list items and sets
 * a black frame to open from zero size toward 310 by 290. Once the frame's width reaches 250, the
 * text alpha is sent toward 1. Each Update advances the three transition values, sizes the frame
 * and fits the list box inside it. Draw darkens the screen, draws the frame and the centered
 * headline, then runs the base draw. Choosing Yes calls the callback with null and closes;
 * choosing No only closes.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using BeltaRo.UI.Widgets;
using Libs.Util;
using Libs.Net;
using Libs.Storage;
using BeltaRo.Transition;
using BeltaRo.Input;
using BeltaRo.Render;
using Libs.Render;
using Libs.UI.Legacy.Dialogs;

namespace Libs.UI.Legacy.View
{
    public class MenuAreYouSure<T> : ViewMenu2<T> where T : ViewBaseServices
    {
        private TransitionValue m_menuWidth = new TransitionValue(20);
        private TransitionValue m_menuHeight = new TransitionValue(20);
        private TransitionValue m_textAlpha = new TransitionValue(20);
        private enum menuState
        {
            FrameFadein,
            TextFadein,
            TextFadeout,
            FrameFadeOut
        };

        IListBoxItem menu_item_yes;
        IListBoxItem menu_item_no;
        DOnDialogResultReceiver m_DOnDialogResultReceiver;

        private StringRenderer<T> m_stringRenderer;
        BlackMenu m_blackMenu;
        private menuState m_state;
        private DrawQuad m_drawQuad;
        private BasicEffect m_effect;

        /// <summary>
        /// Yellow with zero alpha; Draw overwrites the alpha on every frame from the text
        /// transition.
        /// </summary>
        private Color textColor = new Color(Color.Yellow, (byte)0);
        /// <summary>
        /// Defaults to the exit-game text unless the second constructor supplies another headline.
        /// </summary>
        private string m_headline;

        public MenuAreYouSure(T baseServices, DOnDialogResultReceiver OnDialogResultReceiver) :
            base(baseServices, false)
        {
            m_DOnDialogResultReceiver = OnDialogResultReceiver;
            m_headline = Libs.UI.Properties.Strings.TEXT_EXITGAME;
            Init(baseServices);
        }

        public MenuAreYouSure(T baseServices, DOnDialogResultReceiver OnDialogResultReceiver,string headline) :
            base(baseServices, false)
        {
            m_DOnDialogResultReceiver = OnDialogResultReceiver;
            m_headline = headline;
            Init(baseServices);
        }

        /// <summary>
        /// Both constructors call this after storing the callback and headline; it builds the list
        /// items, renderers and background frame.
        /// </summary>
        public void Init(T baseServices)
        {
            menu_item_yes = ListBox.Add(Libs.UI.Properties.Strings.TEXT_YES);
            menu_item_no = ListBox.Add(Libs.UI.Properties.Strings.TEXT_NO);
            m_stringRenderer = new StringRenderer<T>(baseServices);
            m_effect = new BasicEffect(baseServices.Device, null);
            m_drawQuad = new DrawQuad(baseServices.Device);

            AutoCenterX = true;
            AutoCenterY = true;

            //Create background
            m_blackMenu = new BeltaRo.Render.BlackMenu(baseServices.Device, baseServices.UITexMgr.MenuBackground);
            // Frame and text start at 0; the frame's end size is 310 by 290, while the text target
            // stays 0 until Update sees the frame has opened.
            m_menuWidth.ActualValue = 0;
            m_menuHeight.ActualValue = 0;
            m_textAlpha.ActualValue = 0;
            m_menuWidth.Value = 310;
            m_menuHeight.Value = 290;
            m_blackMenu.Position = new Vector3(0, 20, 1);
        }

        /// <summary>
        /// Yes calls the callback with null, since being called at all is the confirmation, and
        /// then closes; No only closes. Other events are ignored, and the method returns false in
        /// every case.
        /// </summary>
        protected override bool OnWidgetEvent(IViewMgr viewMgr, object sender, WidgetEvent widgetEvent)
        {
            if (widgetEvent == WidgetEvent.Select)
            {
                IListBoxItem i = ListBox.Selected;
                if (i == menu_item_yes)
                {
                    if (m_DOnDialogResultReceiver != null)
                        m_DOnDialogResultReceiver(null);
                    viewMgr.Close(this);
                }
                else
                if (i == menu_item_no)
                {
                    viewMgr.Close(this);
                }
            }
            return false;
        }

        public override void Update(IViewMgr viewMgr)
        {
            base.Update(viewMgr);


            m_menuWidth.Update();
            m_menuHeight.Update();
            m_textAlpha.Update();

            // The list box takes the frame's screen rectangle on every frame, so the items stay
            // inside the frame as it grows.
            m_blackMenu.Width = (int)m_menuWidth.Value;
            m_blackMenu.Height = (int)m_menuHeight.Value;
            ListBox.ActualScreenSpaceRect = m_blackMenu.ScreenSpaceRect;
            // List alpha is the text fade times view alpha: text 0.5 and view 0.8 give 0.4.
            ListBox.Alpha = m_textAlpha.Value * ViewAlpha;
            switch (m_state)
            {
                case (menuState.FrameFadein):
                    // The text fade starts once the frame is at least 250 wide, short of its 310
                    // target, so the text appears while the frame is still growing.
                    if (m_blackMenu.Width >= 250)
                    {
                        m_state = menuState.TextFadein;
                        m_textAlpha.Value = 1.0f;
                    }
                    break;
                case (menuState.TextFadein):
                    break;
            }
        }

        public override void Draw()
        {
            GraphicsDevice device = m_baseServices.Device;

            // Blending is on only for the darkening quad and is switched off again before the
            // frame and text are drawn.
            device.RenderState.AlphaBlendEnable = true;
            device.RenderState.AlphaDestinationBlend = Blend.One;
            device.RenderState.AlphaSourceBlend = Blend.One;

            // Fade out the underlying screen
            m_effect.DiffuseColor = Color.Black.ToVector3();
            // At full view alpha the black quad is 60% opaque, so the screen below stays dimly
            // visible and fades along with the view.
            m_effect.Alpha = ViewAlpha*0.6f;
            m_drawQuad.Draw(m_effect);

            device.RenderState.AlphaBlendEnable = false;

            // draw dialog background
            Rectangle r = m_blackMenu.ScreenSpaceRect;
            m_stringRenderer.Alpha = m_textAlpha.Value * ViewAlpha;
            m_blackMenu.Alpha = ViewAlpha * .9f;
            m_blackMenu.Draw();
            // Maps text alpha 0..1 to byte 0..255; for example, 0.5 gives 127 after truncation.
            textColor.A = (byte)(m_textAlpha.Value * 255);

            Vector2 measure = m_stringRenderer.Font.MeasureString(m_headline);
            // Centers the headline across the frame, 20 pixels below its top: frame x 100, width
            // 310 and text width 150 give x = 100 + 80 = 180.
            int centerx = r.X + (r.Width - (int)measure.X) / 2;
            int centery = r.Y + 20;
            m_stringRenderer.RenderString(m_headline,
                centerx, centery, textColor);

            // The base draw runs last, so what it draws lies over the frame and headline.
            base.Draw();
        }
    }
}
