using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework;
using BeltaRo.Transition;
using ClassicardLib.Client.View.Game;
using ClassicardLib.Facade.Model;
using Libs.Util.Rumble;
using ClassicardLib.Client.Persistence;
using Libs.UI.Legacy.OldWidgets;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Dialogs;
using Libs.UI.Legacy.View;
using Libs.Util.Xna;
using Microsoft.Xna.Framework.Graphics;
using BeltaRo.Render;
using ClassicardLib.Client.Model;
using ClassicardLib.Properties;
using ClassicardLib.Shared.Model;

namespace ClassicardLib.Client.View.Menu
{
    /// <summary>
    /// Pause menu drawn in exclusive render mode, so it is the only view rendered while open.
    /// Return (or B) goes back to the game; Buy Now (in trial), Options, House Rules (the game's,
    /// read only), Rules and Controls open their screens; Leave Game asks, then reports true to
    /// the game view, which closes the game. In developer mode Y opens the developer menu.
    /// </summary>
    public class PauseMenuRender : ViewMenu
    {
        private MenuList m_menu;
        private MenuItem m_menuItemReturn;
        private DOnDialogResultReceiverBool m_onResult;
        private DevMenuOptions m_devOptions;
        private BlackMenuEx m_blackMenu;
        private bool m_bLeaveGame;

	    private MenuItem m_menuItemBuyNow;
        private MenuItem m_menuItemOptions;
        private MenuItem m_menuItemHouseRules;
        private MenuItem m_menuItemRules;
        private MenuItem m_menuItemControls;
        private MenuItem m_menuItemExitGame;

	    private int m_musicId;

	    private bool m_bBackgroundIgnoreAlpha;
	    private PlayerIndex m_playerIdx;
	    private bool m_bIsTrialMenu;
	    private IGame m_game;
	    private TransitionValue m_menuWidth;
	    private TransitionValue m_menuHeight;

        public PauseMenuRender(GameBaseServices baseServices, IGame game, PlayerIndex playerIdx, DevMenuOptions devOptions, DOnDialogResultReceiverBool onResult)
            : base(baseServices)
        {
            m_game = game;
            m_playerIdx = playerIdx;
            m_devOptions = devOptions;
            m_onResult = onResult;
            m_musicId = baseServices.SoundEffects.music2Id;
            m_bIsTrialMenu = GuideEx.IsTrialMode;
            m_menuWidth = new TransitionValue(baseServices.Config.MenuTransitionSteps);
            m_menuHeight = new TransitionValue(baseServices.Config.MenuTransitionSteps);
            m_blackMenu = new BlackMenuEx(baseServices.Device, baseServices.UITexMgr.MenuBackground);
            AutoCenterX = true;
            AutoCenterY = true;

            m_menu = MenuMgr.AddMenu(string.Empty, true);
            m_menuItemReturn = m_menu.AddMenuItem(Strings.TEXT_RETURN_TO_GAME);
            if (m_bIsTrialMenu)
            {
                m_menuItemBuyNow = m_menu.AddMenuItem(Strings.TEXT_BUYNOW);
            }
            m_menuItemOptions = m_menu.AddMenuItem(Strings.TEXT_OPTIONS);
            m_menuItemHouseRules = m_menu.AddMenuItem(Strings.TEXT_HOUSE_RULES);
            m_menuItemRules = m_menu.AddMenuItem(Strings.TEXT_RULES);
            m_menuItemControls = m_menu.AddMenuItem(Strings.TEXT_CONTROLS);
            m_menuItemExitGame = m_menu.AddMenuItem(Strings.TEXT_LEAVE_GAME);
            MenuMgr.ActiveMenuStart(m_menu);
        }

        /// <summary>
        /// Once leaving is confirmed the menu closes and the game view is told; Buy Now goes
        /// once the game is bought.
        /// </summary>
        public override void Update(IViewMgr viewMgr)
        {
            if (m_bLeaveGame)
            {
                viewMgr.Close(this);
                m_onResult(true);
                return;
            }
            if (m_menuItemBuyNow != null && !GuideEx.IsTrialMode)
            {
                m_menu.RemoveMenuItem(m_menuItemBuyNow);
                m_menuItemBuyNow = null;
            }
            m_menuWidth.Update();
            m_menuHeight.Update();
            base.Update(viewMgr);
        }

        /// <summary>
        /// The panel, and over it the menu; while a screen opened from the menu is on top (this
        /// view is drawn beneath it), only the panel, at its full alpha.
        /// </summary>
        public override void Draw()
        {
            Viewport viewport = m_baseServices.Device.Viewport;
            int width = (int)m_menuWidth.Value;
            int height = (int)m_menuHeight.Value;
            m_blackMenu.ScreenSpaceRect = new Rectangle((viewport.Width - width) / 2, (viewport.Height - height) / 2, width, height);
            m_blackMenu.Alpha = (m_bBackgroundIgnoreAlpha ? 1.0f : ViewAlpha) * 0.7f;
            m_blackMenu.Draw();
            if (!m_bBackgroundIgnoreAlpha)
            {
                base.Draw();
            }
        }

        protected override bool OnMenuEvent(IViewMgr viewMgr, MenuList menu, MenuItem item, MenuEvent menuEvent)
        {
#if DEBUG
            if (menuEvent == MenuEvent.EMenuEventSelectDev)
            {
                Push(viewMgr, new DevMenu(m_baseServices, m_devOptions));
            }
#endif
            if (menuEvent != MenuEvent.OnMenuEvent)
            {
                return false;
            }
            if (item == m_menuItemReturn)
            {
                viewMgr.Close(this);
            }
            else if (item == m_menuItemBuyNow)
            {
                Push(viewMgr, new DlgBuyGame<GameBaseServices>(m_baseServices, m_playerIdx, false));
            }
            else if (item == m_menuItemOptions)
            {
                Push(viewMgr, new MenuOptions(m_baseServices, m_musicId, true, 0));
            }
            else if (item == m_menuItemHouseRules)
            {
                Push(viewMgr, new MenuHouseRulesReadOnly(m_baseServices, GetGameHouseRules()));
            }
            else if (item == m_menuItemRules)
            {
                Push(viewMgr, new MenuRules(m_baseServices, ((RulesBase)m_game.Rules).RuleSet));
            }
            else if (item == m_menuItemControls)
            {
                Push(viewMgr, new ControlsView(m_baseServices, m_baseServices.ContentMgr.Load<Texture2D>("Textures/Controller")));
            }
            else if (item == m_menuItemExitGame)
            {
                Push(viewMgr, new MenuAreYouSure<GameBaseServices>(m_baseServices, OnLeaveGameConfirmed, Strings.TEXT_LEAVE_GAME));
            }
            return false;
        }

        /// <summary>
        /// A screen opened from the menu; the panel keeps its full alpha while this menu fades.
        /// </summary>
        private void Push(IViewMgr viewMgr, IView view)
        {
            m_bBackgroundIgnoreAlpha = true;
            viewMgr.Push(view);
        }

        private void OnLeaveGameConfirmed(object result)
        {
            m_bLeaveGame = true;
        }

        /// <summary>
        /// The game's house rules: the rule set's house rules made anew and set to the game's
        /// variant and values, so showing them changes neither the game nor the menu's choice.
        /// </summary>
        private IRuleSetHouseRules GetGameHouseRules()
        {
            IHouseRuleSettings settings = m_game.Rules.HouseRules;
            IRuleSetInfo info = ServerInfo.GetRuleSet(((RulesBase)m_game.Rules).RuleSet);
            IRuleSetHouseRules houseRules = (IRuleSetHouseRules)System.Activator.CreateInstance(info.HouseRules.GetType());
            for (int i = 0; i < houseRules.VariantCount && houseRules.VariantId != settings.RuleVariantId; i++)
            {
                houseRules.VariantNext();
            }
            for (int i = 0; i < settings.Rules.Count; i++)
            {
                ((IRuleSetHouseRuleEx)houseRules.Get(settings.Rules[i].Id)).SetChoice(settings.Rules[i].ValueId);
            }
            return houseRules;
        }

        /// <summary>
        /// The house rules shown only: no value can be changed.
        /// </summary>
        private class MenuHouseRulesReadOnly : MenuHouseRules
        {
            public MenuHouseRulesReadOnly(GameBaseServices baseServices, IRuleSetHouseRules houseRules)
                : base(baseServices, houseRules)
            {
            }

            protected override bool OnWidgetEvent(IViewMgr viewMgr, object sender, BeltaRo.UI.Widgets.WidgetEvent widgetEvent)
            {
                return false;
            }
        }

        public override void OnEvent(ViewEvent viewEvent, bool b)
        {
            if (viewEvent == ViewEvent.ViewState)
            {
                // Each time the view state event arrives with true, the panel is reset to 360 by
                // 340 and the background alpha is used again.
                if(b == true)
                {
                    m_menuWidth.Value = 360.0f;
                    m_menuHeight.Value = 340.0f;

                    m_bBackgroundIgnoreAlpha = false;
                }
            }
            // The base handler runs after the reset so it already sees the new size.
            base.OnEvent(viewEvent, b);
        }

        public override ViewRenderMode RenderMode
        {
            get { return ViewRenderMode.Exclusive; }
        }
    }
}
