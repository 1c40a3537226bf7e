/*
 * Base for menu views that own either a vertical ListBox or a Grid widget, depending on which
 * constructor runs. Button presses become widget moves and events, and the widget reports back
 * through OnWidgetEventCatcher, where subclasses see each event first through OnWidgetEvent. If a
 * subclass does not claim an event, the default plays a menu sound and, for Close, closes the
 * view. Update passes the view alpha to the widget and updates it, and Draw renders whichever
 * widget exists.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using BeltaRo.UI;
using BeltaRo.UI.Widgets;
using Libs.UI.Legacy;
using Libs.Util.Xna;
using Libs.Util;
using BeltaRo.Input;
using Libs.Audio;

namespace Libs.UI.Legacy
{
    public abstract class ViewMenu2<T> : ViewBaseEx
        where T : ViewBaseServices
    {
        protected T m_baseServices;
        protected WindowBaseServices m_winBaseServices;
        /// <summary>
        /// Only one of m_listBox and m_grid is created, depending on the constructor. The other
        /// stays null, which is why every method checks both.
        /// </summary>
        private ListBox m_listBox;
        private Grid m_grid;
        private Point m_pos;
        private bool m_bAutoCenterX;
        private bool m_bAutoCenterY;
        /// <summary>
        /// Holds a value only while OnButtonStatusChanged runs, so widget events raised during that
        /// call can reach the view manager.
        /// </summary>
        private IViewMgr m_viewMgr;
        private AudioMgr m_audioMgr;
        private ISoundManager m_soundMgr;
        private SpriteFont m_font;

        /// <summary>
        /// Return true to claim an event and skip the default sound and close handling. viewMgr is
        /// the one saved during the current button press.
        /// </summary>
        protected abstract bool OnWidgetEvent(
            IViewMgr viewMgr,
            object sender,
            BeltaRo.UI.Widgets.WidgetEvent widgetEvent);

        protected bool AutoCenterX
        {
            get
            {
                return m_bAutoCenterX;
            }
            set
            {
                m_bAutoCenterX = value ;
            }
        }
        protected bool AutoCenterY
        {
            get
            {
                return m_bAutoCenterY;
            }
            set
            {
                m_bAutoCenterY = value;
            }
        }
        protected Point Position
        {
            get
            {
                return m_pos;
            }
            set
            {
                m_pos = value;
            }
        }

        protected ListBox ListBox
        {
            get
            {
                return m_listBox;
            }
        }
        protected Grid Grid
        {
            get
            {
                return m_grid;
            }
        }
        

        /// <summary>
        /// Builds the ListBox layout. When AutoCenterY is on, the configured Y offset is dropped
        /// and only X is kept.
        /// </summary>
        public ViewMenu2( T baseServices, bool bSmallFont )
        {
            m_baseServices = baseServices;
            m_soundMgr = baseServices.SoundMgr;
            m_audioMgr = m_baseServices.AudioMgr;

            ContentManager contentMgr = baseServices.ContentMgr;
            
            if (bSmallFont)
            {
                m_font = baseServices.UITexMgr.FontSmall;
            }
            else
            {
                m_font = baseServices.UITexMgr.Font;
            }

            AutoCenterX = baseServices.Config.DefaultForceCenterMenuX;
            AutoCenterY = baseServices.Config.DefaultForceCenterMenuY;
            Position = (AutoCenterY ? 
                new Point( baseServices.Config.DefaultMenuOffset.X, 0 ) :
                baseServices.Config.DefaultMenuOffset);

            
            m_winBaseServices = new WindowBaseServices(baseServices.Device
                , m_font
                , contentMgr, baseServices.Config.MenuTransitionSteps);

            m_listBox = new ListBox(m_winBaseServices, true, baseServices.Config.MenuTransitionSteps);
            m_listBox.OnEvent += new DOnWidgetEvent(OnWidgetEventCatcher);
            m_listBox.Color = new Vector4( 1,1,0,1 );
            m_listBox.ColorSelected = new Vector4( 1,1,1,1 );
            m_listBox.ArrowTexture = baseServices.UITexMgr.MenuArrow;
            // PiOver2 * 3 is three quarter turns, or 270 degrees.
            m_listBox.ArrowUpAngle = (float)(MathHelper.PiOver2 * 3);

            Rectangle rect = m_listBox.ScreenSpaceRect;

                // The list box fills the viewport from Position to the bottom-right corner.
                // Example: offset (40, 60) on a 1280x720 viewport gives (40, 60, 1240, 660)
                // without vertical centring and (40, 0, 1240, 720) with it.
                int xLeft = Position.X;
                int yTop = Position.Y;
                Viewport vp = baseServices.Device.Viewport;
                m_listBox.ScreenSpaceRect = new Rectangle(
                    xLeft
                    , yTop
                    , vp.Width - xLeft
                    , vp.Height - yTop );
        }

        /// <summary>
        /// Builds the Grid layout instead. Position is set from the config but is not used for the
        /// grid rectangle.
        /// </summary>
        public ViewMenu2( T baseServices, bool bSmallFont, bool bTmp)
        {
            m_baseServices = baseServices;
            m_soundMgr = baseServices.SoundMgr;
            m_audioMgr = m_baseServices.AudioMgr;

            ContentManager contentMgr = baseServices.ContentMgr;
            if (bSmallFont)
            {
                m_font = baseServices.UITexMgr.FontSmall;
            }
            else
            {
                m_font = baseServices.UITexMgr.Font;
            }

            m_winBaseServices = new WindowBaseServices(baseServices.Device
                , m_font
                , contentMgr, baseServices.Config.MenuTransitionSteps);

            AutoCenterX = baseServices.Config.DefaultForceCenterMenuX;
            AutoCenterY = baseServices.Config.DefaultForceCenterMenuY;
            Position = baseServices.Config.DefaultMenuOffset;

            m_grid = new Grid(m_winBaseServices, true, baseServices.Config.MenuTransitionSteps);
            m_grid.OnEvent += new DOnWidgetEvent(OnWidgetEventCatcher);
            m_grid.ArrowTexture = baseServices.UITexMgr.MenuArrow;
            m_grid.ArrowUpAngle = (float)(MathHelper.PiOver2*3);
            Rectangle rect = m_grid.ScreenSpaceRect;

            // Only a grid with no rectangle, all four values zero, is sized to the full viewport;
            // a rectangle it already has is kept.
            if (rect.X == 0
                && rect.Y == 0
                && rect.Width == 0
                && rect.Height == 0)
            {
                int xLeft = 0;
                int yTop = 0;
                Viewport vp = baseServices.Device.Viewport;
                m_grid.ScreenSpaceRect = new Rectangle(
                    xLeft
                    , yTop
                    , vp.Width - xLeft
                    , vp.Height - yTop);
            }            
        }

        protected SpriteFont MenuFont
        {
            get
            {
                return m_font;
            }
        }

        /// <summary>
        /// Removing a newly built delegate for the same method unsubscribes the handler, because
        /// delegates compare by target and method. The widgets are cleared and dropped before the
        /// base is disposed.
        /// </summary>
        public override void Dispose()
        {
            if( m_listBox != null )
            {
                m_listBox.OnEvent -= new DOnWidgetEvent( OnWidgetEventCatcher );
                m_listBox.Clear();
                m_listBox = null;
            }
            if( m_grid != null)
            {
                m_grid.OnEvent -= new DOnWidgetEvent( OnWidgetEventCatcher );
                m_grid.Clear();
                m_grid = null;
            }
            base.Dispose();
        }
    
        /// <summary>
        /// Called whenever a button has been pressed or released
        /// </summary>
        /// <param name="viewMgr"></param>
        /// <param name="btn"></param>
        /// <param name="bPressed">Indicates if the button was pressed or released</param>
        public override void OnButtonStatusChanged( IViewMgr viewMgr, VirtualButtons btn, bool bPressed )
        {
            // if guide is up or nothing was pressed
            if( GuideEx.IsVisible || !bPressed )
            {
                // Acting only on presses means a held button triggers once.
                return;
            }

            // Saved so that OnWidgetEventCatcher can close the view in response to events the
            // widget raises during this call. It is cleared at the end.
            m_viewMgr = viewMgr;
            // In a list box, left and right are sent as value-decrease and value-increase events
            // for the selected item. Up and down move the selection.
            if (m_listBox != null)
            {
                switch (btn)
                {
                    case VirtualButtons.DpadUp:
                    case VirtualButtons.ButtonUp:
                    case VirtualButtons.JoystickUp:
                        m_listBox.MoveUp();
                        break;
                    case VirtualButtons.DpadDown:
                    case VirtualButtons.ButtonDown:
                    case VirtualButtons.JoystickDown:
                        m_listBox.MoveDown();
                        break;
                    case VirtualButtons.ButtonBack1:
                    case VirtualButtons.ButtonBack2:
                        m_listBox.SendEvent(WidgetEvent.Close);
                        break;
                    case VirtualButtons.ButtonConfirm1:
                    case VirtualButtons.ButtonStart:
                        m_listBox.SendEvent(WidgetEvent.Execute);
                        break;
                    case VirtualButtons.ButtonConfirm2:
                        m_listBox.SendEvent(WidgetEvent.Execute2);
                        break;
                    case VirtualButtons.ButtonMenu:
                        // The Menu button raises Debug only in dev mode.
                        if (Config.IsDevMode)
                        {
                            m_listBox.SendEvent(WidgetEvent.Debug);
                        }
                        break;
                    case VirtualButtons.DpadLeft:
                    case VirtualButtons.ButtonLeft:
                    case VirtualButtons.JoystickLeft:
                        m_listBox.SendEvent(WidgetEvent.BeginValueDecrease);
                        break;
                    case VirtualButtons.DpadRight:
                    case VirtualButtons.ButtonRight:
                    case VirtualButtons.JoystickRight:
                        m_listBox.SendEvent(WidgetEvent.BeginValueIncrease);
                        break;
                }
            }
            // In a grid, left and right move the selection sideways instead of sending value
            // events.
            if (m_grid != null)
            {
                switch (btn)
                {
                    case VirtualButtons.DpadUp:
                    case VirtualButtons.ButtonUp:
                    case VirtualButtons.JoystickUp:
                        m_grid.MoveUp();
                        break;
                    case VirtualButtons.DpadDown:
                    case VirtualButtons.ButtonDown:
                    case VirtualButtons.JoystickDown:
                        m_grid.MoveDown();
                        break;
                    case VirtualButtons.ButtonBack1:
                    case VirtualButtons.ButtonBack2:
                        m_grid.SendEvent(WidgetEvent.Close);
                        break;
                    case VirtualButtons.ButtonConfirm1:
                    case VirtualButtons.ButtonStart:
                        m_grid.SendEvent(WidgetEvent.Execute);
                        break;
                    case VirtualButtons.ButtonConfirm2:
                        m_grid.SendEvent(WidgetEvent.Execute2);
                        break;
                    case VirtualButtons.ButtonMenu:
                        if (Config.IsDevMode)
                        {
                            m_grid.SendEvent(WidgetEvent.Debug);
                        }
                        break;
                    case VirtualButtons.DpadLeft:
                    case VirtualButtons.ButtonLeft:
                    case VirtualButtons.JoystickLeft:
                            m_grid.MoveLeft();
                        break;
                    case VirtualButtons.DpadRight:
                    case VirtualButtons.ButtonRight:
                    case VirtualButtons.JoystickRight:
                            m_grid.MoveRight();
                        break;
                }
            }
            // Cleared so the saved manager does not outlive the press that set it.
            m_viewMgr = null;
        }

        /// <summary>
        /// Gets called every game update
        /// </summary>
        /// <param name="viewMgr"></param>
        public override void Update( IViewMgr viewMgr )
        {
            // update the listbox
            if (m_listBox != null)
            {
                // The widget follows the view's fade through ViewAlpha. The centring flags are
                // copied on every update, so changes to AutoCenterX and AutoCenterY reach the list
                // box.
                m_listBox.Alpha = ViewAlpha;
                m_listBox.Update();
                m_listBox.AutoCenterX = AutoCenterX;
                m_listBox.AutoCenterY = AutoCenterY;
            }
            if (m_grid != null)
            {
                // The grid receives the alpha but not the centring flags.
                m_grid.Alpha = ViewAlpha;
                m_grid.Update();
            }

            // update base
            base.Update( viewMgr );
        }

        /// <summary>
        /// Renders the menu
        /// </summary>
        public override void Draw()
        {
            // Only the widgets are drawn; base.Draw is not called.
            if (m_listBox != null)
            {
                m_listBox.Draw();
            }
            if (m_grid != null)
            {
                m_grid.Draw();
            }
        }
        

        /// <summary>
        /// Gets implemented by sub-classes to be a little more transparent with what the menu is and isnt
        /// </summary>
        public override ViewRenderMode RenderMode
        {
            get
            {
                return ViewRenderMode.TransparentSingleton;
            }
        }

        #region Callback

        private void OnWidgetEventCatcher(object sender, WidgetEvent widgetEvent)
        {
            // The empty true branch means the subclass handled the event and no default runs.
            if (OnWidgetEvent(m_viewMgr, sender, widgetEvent))
            { }
            else
            {
                // Defaults: Execute, Execute2 and Debug play the select sound. Close plays the out
                // sound and closes the view. FocusUp and FocusDown play the move sound. Other
                // events do nothing.
                switch (widgetEvent)
                {
                    case WidgetEvent.Execute:
                    case WidgetEvent.Execute2:
                    case WidgetEvent.Debug:
                        m_audioMgr.play(m_soundMgr.GetMenuSound(MenuSound.Select));
                        break;
                    case WidgetEvent.Close:
                        m_audioMgr.play(m_soundMgr.GetMenuSound(MenuSound.Out));
                        // Uses the view manager saved by OnButtonStatusChanged.
                        m_viewMgr.Close(this);
                        break;
                    case WidgetEvent.FocusUp:
                    case WidgetEvent.FocusDown:
                        m_audioMgr.play(m_soundMgr.GetMenuSound(MenuSound.Move));
                        break;
                }
            }
        }//OnWidgetEventCatcher

        #endregion
    }
}
