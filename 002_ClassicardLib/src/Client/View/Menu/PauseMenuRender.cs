using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework;
using BeltaRo.Transition;
using ClassicardLib.Client.View.Game;
using ClassicardLib.Facade.Model;
using Libs.Util.Rumble;
using Libs.Audio.Sound.Plain;
using BeltaRo.Constants;
using ClassicardLib.Client.Persistence;
using Libs.UI.Legacy.OldWidgets;
using Libs.UI.Legacy;

namespace ClassicardLib.Client.View.Menu
{
    /// <summary>
    /// Pause menu drawn in exclusive render mode, so it is the only view rendered while open.
    /// </summary>
    public class PauseMenuRender : ViewMenu
    {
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
