namespace ClassicardLib.Client.View.Menu
{
    using S = System;
    using Graphics = Microsoft.Xna.Framework.Graphics;
    using Input = Microsoft.Xna.Framework.Input;
    using UI = Libs.UI.Legacy;
    using Xna = Microsoft.Xna.Framework;
    using Audio = Libs.Audio;
    using OldWidgets = Libs.UI.Legacy.OldWidgets;
    using Buttons = BeltaRo.Input.VirtualButtons;

    public abstract partial class ViewMenu : UI.ViewBaseEx
    {
        #region Private/Protected Members

        protected GameBaseServices m_baseServices;

        OldWidgets.MenuManager m_menuMgr;

        /// <summary>
        /// The view manager, kept only while a button is being handled: the menu manager raises
        /// its events synchronously into DoOnMenuEvent, which needs it.
        /// </summary>
        UI.IViewMgr m_viewMgr;

        Xna.Point m_pos;

        /// <summary>
        /// When true centers menu on x-axis
        /// </summary>
        bool m_bAutoCenterX;

        /// <summary>
        /// When true centers menu on y-axis
        /// </summary>
        bool m_bAutoCenterY;

        /// <summary>
        /// Reserved for future use
        /// </summary>
        GameSoundMgr m_soundEffects;

        /// <summary>
        /// When true, the menu is centred on the x-axis.
        /// </summary>
        protected bool AutoCenterX
        {
            get { return m_bAutoCenterX; }
            set { m_bAutoCenterX = value; }
        }

        protected bool AutoCenterY
        {
            get { return m_bAutoCenterY; }
            set { m_bAutoCenterY = value; }
        }

        /// <summary>
        /// Top-left position of the menu.
        /// </summary>
        protected Xna.Point Position
        {
            get { return m_pos; }
            set { m_pos = value; }
        }

        protected UI.OldWidgets.MenuManager MenuMgr { get { return m_menuMgr; } }

        /// <summary>
        /// Auto-property without a setter, so it can only be set in a constructor.
        /// </summary>
        protected Graphics.SpriteFont MenuFont { get; }
        #endregion

        /// <summary>
        /// A menu placed as the menu config says; the subclass adds its lists to MenuMgr.
        /// </summary>
        protected ViewMenu(GameBaseServices baseServices)
        {
            m_baseServices = baseServices;
            m_menuMgr = new Libs.UI.Menu.MenuMgr(new OldWidgets.MenuEventHandler(DoOnMenuEvent), baseServices.Device, baseServices.ContentMgr);
            MenuFont = m_menuMgr.Renderer().Font;
            m_bAutoCenterX = baseServices.Config.DefaultForceCenterMenuX;
            m_bAutoCenterY = baseServices.Config.DefaultForceCenterMenuY;
            m_pos = baseServices.Config.DefaultMenuOffset;
        }

        /// <summary>
        /// Where the menu is drawn: at Position, or centred on the axes that are set to be, and as
        /// large as its captions (40 pixels a row).
        /// </summary>
        protected Xna.Rectangle GetMenuRect(OldWidgets.MenuList menu)
        {
            int width, height;
            m_menuMgr.Renderer().CalcDimensions(menu, out width, out height);
            Graphics.Viewport viewport = m_baseServices.Device.Viewport;
            int x = m_bAutoCenterX ? (viewport.Width - width) / 2 : m_pos.X;
            int y = m_bAutoCenterY ? (viewport.Height - height) / 2 : m_pos.Y;
            return new Xna.Rectangle(x, y, width, height);
        }

        /// <summary>
        /// Called for every event of the active menu; returning true tells the base that the
        /// subclass has handled it, which skips the sound and, for B, the close.
        /// </summary>
        protected virtual bool OnMenuEvent(UI.IViewMgr viewMgr, OldWidgets.MenuList menu, OldWidgets.MenuItem item, OldWidgets.MenuEvent menuEvent)
        {
            return false;
        }

        /// <summary>
        /// The menu manager's handler: OnMenuEvent first, then, for an event it leaves, the menu
        /// sound and on B the close of this view.
        /// </summary>
        protected virtual void DoOnMenuEvent(OldWidgets.MenuList menu, OldWidgets.MenuItem item, OldWidgets.MenuEvent menuEvent)
        {
            if (OnMenuEvent(m_viewMgr, menu, item, menuEvent))
            {
                return;
            }
            switch (menuEvent)
            {
                case OldWidgets.MenuEvent.EMenuEventUp:
                case OldWidgets.MenuEvent.EMenuEventDown:
                case OldWidgets.MenuEvent.EMenuEventLeft:
                case OldWidgets.MenuEvent.EMenuEventRight:
                    m_baseServices.AudioMgr.play(m_baseServices.SoundMgr.GetMenuSound(UI.MenuSound.Move));
                    break;
                case OldWidgets.MenuEvent.OnMenuEvent:
                case OldWidgets.MenuEvent.EMenuEventSelect2:
                case OldWidgets.MenuEvent.EMenuEventSelectDev:
                    m_baseServices.AudioMgr.play(m_baseServices.SoundMgr.GetMenuSound(UI.MenuSound.Select));
                    break;
                case OldWidgets.MenuEvent.OnButtonB:
                    m_baseServices.AudioMgr.play(m_baseServices.SoundMgr.GetMenuSound(UI.MenuSound.Out));
                    m_viewMgr.Close(this);
                    break;
            }
        }

        /// <summary>
        /// Pad buttons become menu events of the active menu: up and down move, left and right
        /// change a value, A or Start select, X is the second select, B or Back go back, and Y is
        /// the developer's select in developer mode.
        /// </summary>
        public override void OnButtonStatusChanged(UI.IViewMgr viewMgr, Buttons btn, bool bPressed)
        {
            if (!bPressed || Libs.Util.Xna.GuideEx.IsVisible)
            {
                return;
            }
            OldWidgets.MenuEvent menuEvent;
            switch (btn)
            {
                case Buttons.DpadUp:
                case Buttons.ButtonUp:
                case Buttons.JoystickUp:
                    menuEvent = OldWidgets.MenuEvent.EMenuEventUp;
                    break;
                case Buttons.DpadDown:
                case Buttons.ButtonDown:
                case Buttons.JoystickDown:
                    menuEvent = OldWidgets.MenuEvent.EMenuEventDown;
                    break;
                case Buttons.DpadLeft:
                case Buttons.ButtonLeft:
                case Buttons.JoystickLeft:
                    menuEvent = OldWidgets.MenuEvent.EMenuEventLeft;
                    break;
                case Buttons.DpadRight:
                case Buttons.ButtonRight:
                case Buttons.JoystickRight:
                    menuEvent = OldWidgets.MenuEvent.EMenuEventRight;
                    break;
                case Buttons.ButtonConfirm1:
                case Buttons.ButtonStart:
                    menuEvent = OldWidgets.MenuEvent.OnMenuEvent;
                    break;
                case Buttons.ButtonConfirm2:
                    menuEvent = OldWidgets.MenuEvent.EMenuEventSelect2;
                    break;
                case Buttons.ButtonBack1:
                case Buttons.ButtonBack2:
                    menuEvent = OldWidgets.MenuEvent.OnButtonB;
                    break;
                case Buttons.ButtonMenu:
                    if (!Libs.Util.Config.IsDevMode)
                    {
                        return;
                    }
                    menuEvent = OldWidgets.MenuEvent.EMenuEventSelectDev;
                    break;
                default:
                    return;
            }
            m_viewMgr = viewMgr;
            m_menuMgr.SendMenuEvent(menuEvent);
            m_viewMgr = null;
        }

        /// <summary>
        /// The captions fade with the view and the selected one pulses.
        /// </summary>
        public override void Update(UI.IViewMgr viewMgr)
        {
            m_menuMgr.Renderer().Alpha = ViewAlpha;
            m_menuMgr.Renderer().Update(m_menuMgr.ActiveMenu());
            base.Update(viewMgr);
        }

        public override void Draw()
        {
            OldWidgets.MenuList menu = m_menuMgr.ActiveMenu();
            if (menu != null)
            {
                Xna.Rectangle rect = GetMenuRect(menu);
                m_menuMgr.Renderer().RenderMenu(menu, rect.X, rect.Y);
            }
        }

        #region ViewBaseEx Overrides

        /// <summary>
        /// Draws only on present, not every frame.
        /// </summary>
        public override UI.ViewRenderMode RenderMode { get { return UI.ViewRenderMode.RenderOnPresent; } }
        #endregion
    }
}
