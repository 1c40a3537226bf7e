 /*
  * The main menu view. It records which item was chosen and acts on it on a later Update, it
  * manages the storage device, and it applies the saved sound settings. OnMenuEvent only stores a
  * menuResults value and takes single-player control. Update then pushes the matching view and
  * resets the value to state_init, so each choice opens exactly one view. Exiting goes through a
  * small state machine: PushExit pushes a confirmation dialog, the dialog's receiver sets Exit,
  * and the next Update closes this view. The view marks itself resident. ResidentUpdate handles
  * invites, asks for a storage device through the Guide, and loads settings once a device is
  * valid. Sign-in, sign-out and controlling-player changes clear the loaded flag so that the
  * settings are loaded again.
  */
 using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Storage;

using ClassicardLib.Client.View;
using ClassicardLib.Client.View.Game;
using ClassicardLib.Client.View.Menu;
using BeltaRo.Render;
using Libs.UI;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Dialogs;
using Libs.UI.Legacy.OldWidgets;
using Libs.UI.Legacy.View;
using ClassicardLib.Shared.Model;
using ClassicardLib.Properties;
using Libs.Audio;
using Libs.Storage;
using Libs.Util;
using Libs.Util.Xna;
using ClassicardLib.Client.Persistence;

namespace Classicard.Menu
{
    public class MenuRender : ViewMenu
    {
        /// <summary>
        /// state_init means no choice is pending. Each of the other values is set by OnMenuEvent
        /// and consumed by one pass of Update.
        /// </summary>
        public enum menuResults
        {
            state_init = 0,
            SinglePlayer,
            Multiplayer,
            Options,
            Controls,
            Credits,
            ShowAwards,
            BuyNow,
            Exit
        }

        BasicEffect m_basicEffect;
		MenuList m_mainMenu;
		SpriteBatch m_spriteBatch;
        StorageMgr m_storageMgr;
        AudioMgr m_audioMgr;
        int m_music1Id;

        /// <summary>
        /// Updated from the gameFocusMgmt event in OnEvent, and read by Update to decide when to
        /// release single-player control.
        /// </summary>
        bool m_bHasFocus;
		MenuItem m_menuItemSingleplayerGame;
		MenuItem m_menuItemMultiplayerGame;
		MenuItem m_menuItemOptions;
        MenuItem m_menuItemControls;
		MenuItem m_menuItemCredits;
		MenuItem m_menuItemAwards;
		MenuItem m_menuItemBuyNow;
		MenuItem m_menuItemExit;
		BlackMenuEx m_blackMenu;
        /// <summary>
        /// Created the first time Options is chosen, then reused on later visits. Dispose releases
        /// it.
        /// </summary>
        MenuOptions m_menuOptions;

        GameSoundMgr m_soundEffects;
        InviteHandler m_inviteHandler;

        /// <summary>
        /// Set by DeviceCallback, and cleared by ResidentUpdate when the device disconnects.
        /// </summary>
        StorageDevice m_device = null;
        public menuResults m_menuResult;

        /// <summary>
        /// Set by SetControlToOnePlayer. Update clears it once the menu has focus again and no
        /// choice is pending.
        /// </summary>
        bool m_bOnePlayerInControl;
        /// <summary>
        /// True once a device selector has been started, so that ResidentUpdate does not open a
        /// second one.
        /// </summary>
        bool m_bStorageStarted;
        bool m_bHasValidDevice;
        /// <summary>
        /// Stays false until UpdateSettings has loaded the options for the current device and
        /// player. Clearing it forces a reload.
        /// </summary>
        bool m_bHasLoadedSettings;
        bool m_bShowTrialInfo;

        /// <summary>
        /// Running is the normal state. PushExit asks for confirmation on the next Update. Exit
        /// closes the view. ExitPending is never assigned in this class.
        /// </summary>
        enum menuState
        {
            Running = 0,
            PushExit,
            ExitPending,
            Exit,
        }
        menuState m_state;

        private bool m_bIsFirstUpdate = true;

        public MenuRender(GameBaseServices baseServices)
            : base(baseServices)
        {
            // Fixes the culture of the string resources to en-US, whatever the system culture is.
            Strings.Culture = new System.Globalization.CultureInfo("en-US", true);
            m_bHasFocus = false;
            m_basicEffect = new BasicEffect(m_baseServices.Device, null);
            this.m_soundEffects = baseServices.SoundEffects;
            m_menuResult = menuResults.state_init;
            m_storageMgr = m_baseServices.StorageMgr;
            InitMenu();
            m_spriteBatch = new SpriteBatch(m_baseServices.Device);
			m_bStorageStarted = false;
            m_bHasValidDevice = false;
            m_bHasLoadedSettings = false;

            m_audioMgr = m_baseServices.AudioMgr;
            m_music1Id = baseServices.SoundEffects.music1Id;

			// All three subscriptions are removed in Dispose. Those removals use new delegates,
			// which compare equal because they have the same target and method.
			InputConfig.OnControllingPlayerSet += new DOnControllingPlayerSet(OnControllingPlayerSet);
			SignedInGamer.SignedIn += new EventHandler<SignedInEventArgs>(SignedInGamer_SignedIn);
			SignedInGamer.SignedOut += new EventHandler<SignedOutEventArgs>(SignedInGamer_SignedOut);
            m_inviteHandler = new InviteHandler(m_baseServices);
            // Marks the view as resident, which is how it receives ResidentUpdate calls.
            IsResident = true;

            m_blackMenu = new BlackMenuEx(m_baseServices.Device, m_baseServices.UITexMgr.MenuBackground);
		}

        public override void Dispose()
        {
            if(m_menuOptions != null)
            {
                m_menuOptions.Dispose();
                m_menuOptions = null;
            }

            // The handlers are removed so a disposed menu gets no more events.
            InputConfig.OnControllingPlayerSet -= new DOnControllingPlayerSet(OnControllingPlayerSet);
            SignedInGamer.SignedIn -= new EventHandler<SignedInEventArgs>(SignedInGamer_SignedIn);
            SignedInGamer.SignedOut -= new EventHandler<SignedOutEventArgs>(SignedInGamer_SignedOut);
            m_basicEffect.Dispose();
            m_spriteBatch.Dispose();
            base.Dispose();
        }

		public override void Draw()
		{
            // Moves the backdrop 16 pixels left and up and grows it by 40, leaving a margin of 16
            // on the top and left and 24 on the bottom and right. For example, (100, 200, 300,
            // 150) becomes (84, 184, 340, 190).
            Rectangle menuRect = GetMenuRect(m_mainMenu);
            menuRect.X-=16;
            menuRect.Y-=16;
            menuRect.Width += 40;
            menuRect.Height += 40;
            m_blackMenu.ScreenSpaceRect = menuRect;
            // The backdrop fades with the view, at 70 percent of the view's alpha.
            m_blackMenu.Alpha = ViewAlpha * 0.7f;

            m_blackMenu.Draw();

            base.Draw();
        }

		public override void Update(IViewMgr viewMgr)
		{
            // There is no return after Close. m_state stays Exit, so the Running block below is
            // skipped on this pass.
            if (m_state == menuState.Exit)
            {
                viewMgr.Close(this);
            }

            // The dialog is pushed only once, because the state goes back to Running straight
            // away. Exit is reached only through the dialog's receiver.
            if (m_state == menuState.PushExit)
            {
                viewMgr.Push(new MenuAreYouSure<GameBaseServices>(m_baseServices, DoOnAreYouSureResultReceiver, Strings.TEXT_CONTROL_EXIT_GAME));
                m_state = menuState.Running;
            }

            if (m_state == menuState.Running )
            {
                // Trial mode is read on the first Running update, so the trial info screen is
                // shown at most once.
                if (m_bIsFirstUpdate)
                {
                    m_bShowTrialInfo = GuideEx.IsTrialMode;
                    m_bIsFirstUpdate = false;
                }
                // On the frame that pushes the trial info, the base menu update and the handling
                // of choices are skipped.
                if (m_bShowTrialInfo)
                {
                    viewMgr.Push(new ClassicardLib.Client.View.Menu.TrialInfo(m_baseServices));

                    m_bShowTrialInfo = false;
                }
                else
                {
                    base.Update(viewMgr);

                    // Single-player control, taken when an item was picked, is released once the
                    // menu has focus again and no choice is waiting.
                    if (m_bHasFocus && m_bOnePlayerInControl)
                    {
                        if (m_menuResult == menuResults.state_init)
                        {
                            viewMgr.SYS_SetControllingPlayerNow(false);
                            m_bOnePlayerInControl = false;
                        }
                    }

                    // Exit is removed and added again so that Buy Now sits just above it and Exit
                    // stays the last item. When trial mode ends, Buy Now is taken out again.
                    if (GuideEx.IsTrialMode == true && m_menuItemBuyNow == null)
                    {
                        m_mainMenu.RemoveMenuItem(m_menuItemExit);
                        m_menuItemBuyNow = m_mainMenu.AddMenuItem(Strings.TEXT_BUYNOW);
                        m_menuItemExit = m_mainMenu.AddMenuItem(Strings.TEXT_EXIT);
                    }
                    else if (GuideEx.IsTrialMode == false && m_menuItemBuyNow != null)
                    {
                        m_mainMenu.RemoveMenuItem(m_menuItemBuyNow);
                        m_menuItemBuyNow = null;
                    }

                    // Every case resets m_menuResult, so each choice is acted on once. Exit
                    // instead moves m_state to PushExit.
                    switch (m_menuResult)
                    {
                        case menuResults.SinglePlayer:
                            {
                                viewMgr.Push(new ClassicardLib.Client.View.Menu.MenuMPCreate(m_baseServices, true));
                                m_menuResult = menuResults.state_init;
                            }
                            break;

                        case menuResults.Multiplayer:
                            {
                                viewMgr.Push(new ClassicardLib.Client.View.Menu.MenuMPMain(m_baseServices), ViewEffect.OLD_LEFT);
                                m_menuResult = menuResults.state_init;
                            }
                            break;

                        case menuResults.Options:
                            // Options opens only when a storage device is valid. Otherwise the
                            // choice is dropped without any message.
                            if(m_bHasValidDevice)
                            {
                                if (m_menuOptions == null)
                                {
                                    m_menuOptions = new ClassicardLib.Client.View.Menu.MenuOptions(m_baseServices, m_music1Id, false, -64);
                                }
                                viewMgr.Push(m_menuOptions);
                            }
                            m_menuResult = menuResults.state_init;
                            break;

                        case menuResults.Controls:
                            {
                                viewMgr.Push(new ClassicardLib.Client.View.Menu.ControlsView(m_baseServices, m_baseServices.ContentMgr.Load<Texture2D>("Textures/Controller")));
                                m_menuResult = menuResults.state_init;
                            }
                            break;

                        case menuResults.Credits:
                            {
                                // Picks the wide card or the 4:3 card, in the same way Game1 picks
                                // the menu background.
                                string creditFileName = GameHelper.IsWideScreen ? "Textures/CreditCard" : "Textures/CreditCard43";
                                Texture2D tex = m_baseServices.ContentMgr.Load<Texture2D>(creditFileName);
                                Texture2D logoTex = m_baseServices.ContentMgr.Load<Texture2D>("Textures/ClassicardLogo");

                                SpriteFont font = m_baseServices.UITexMgr.FontSmall;
                                viewMgr.Push(new CreditsView<GameBaseServices>(m_baseServices, tex, logoTex, Strings.TEXT_CREDITS_TEXT, Strings.TEXT_CLASSICARD, Strings.TEXT_SERIAL_NUMBER_TEXT));

                                m_menuResult = menuResults.state_init;
                            }
                            break;

                        case menuResults.ShowAwards:
                            {
                                viewMgr.Push(new ClassicardLib.Client.View.Menu.MenuAwards(m_baseServices));

                                m_menuResult = menuResults.state_init;
                            }
                            break;

                        case menuResults.BuyNow:
                            {
                                viewMgr.Push(new DlgBuyGame<GameBaseServices>(m_baseServices, InputConfig.LastControllingPlayer, false));
                                m_menuResult = menuResults.state_init;
                            }
                            break;
                        // The confirmation dialog is pushed on the next Update through PushExit,
                        // the same path the B button takes.
                        case menuResults.Exit:
                            m_state = MenuRender.menuState.PushExit;
                            m_menuResult = menuResults.state_init;
                            break;
                    }
                }
            }
		}

        public override void ResidentUpdate(IViewMgr viewMgr)
        {
            // Stops a disposed menu from touching the invite handler or the storage device.
            if (IsDisposed == true)
                return;

            m_inviteHandler.Update(viewMgr, this);

            // Losing the device resets all the storage flags. The selector then opens again below
            // and the settings are reloaded.
            if (m_device != null
                && !m_device.IsConnected)
            {
                m_device = null;

                m_bStorageStarted = false;

                m_bHasValidDevice = false;
                m_bHasLoadedSettings = false;
            }

            // The selector opens only when none is running and the Guide is hidden. If the call
            // throws, m_bStorageStarted stays false and the next ResidentUpdate tries again.
            if (!m_bStorageStarted
                && !GuideEx.IsVisible)
            {
                m_bHasValidDevice = false;
                try
                {
                    Guide.BeginShowStorageDeviceSelector(new AsyncCallback(DeviceCallback), m_storageMgr);
                    m_bStorageStarted = true;
                }
                catch (System.Exception)
                {
                    m_bStorageStarted = false;
                }
            }
            UpdateSettings();
        }

        /// <summary>
        /// Keeps the focus flag in step with gameFocusMgmt events before passing every event on to
        /// the base class.
        /// </summary>
        public override void OnEvent(ViewEvent viewEvent, bool b)
        {
            if (viewEvent == ViewEvent.gameFocusMgmt)
            {
                m_bHasFocus = b;
            }

            base.OnEvent(viewEvent, b);
        }

		/// <summary>
		/// Only records the choice and takes single-player control; the matching view is pushed by
		/// Update. It always returns false.
		/// </summary>
		protected override bool OnMenuEvent(IViewMgr viewMgr, MenuList menu, MenuItem item, MenuEvent menuEvent)
		{
			switch (menuEvent)
			{
				case MenuEvent.OnMenuEvent:
                    if (menu == m_mainMenu && item == m_menuItemMultiplayerGame)
                    {
                        m_menuResult = menuResults.Multiplayer;
                        SetControlToOnePlayer(viewMgr);
                    }
                    if (menu == m_mainMenu && item == m_menuItemSingleplayerGame)
                    {
                        m_menuResult = menuResults.SinglePlayer;
                        SetControlToOnePlayer(viewMgr);
                    }
                    if (menu == m_mainMenu && item == m_menuItemOptions)
                    {
                        m_menuResult = menuResults.Options;
                        SetControlToOnePlayer(viewMgr);
                    }
                    if (menu == m_mainMenu && item == m_menuItemControls)
                    {
                        m_menuResult = menuResults.Controls;
                        SetControlToOnePlayer(viewMgr);
                    }
                    if (menu == m_mainMenu && item == m_menuItemAwards)
                    {
                        m_menuResult = menuResults.ShowAwards;
                        SetControlToOnePlayer(viewMgr);
                    }
                    if (menu == m_mainMenu && item == m_menuItemExit)
                    {
                        m_menuResult = menuResults.Exit;
                        SetControlToOnePlayer(viewMgr);
                    }
                    if (menu == m_mainMenu && item == m_menuItemCredits)
                    {
                        m_menuResult = menuResults.Credits;
                        SetControlToOnePlayer(viewMgr);
                    }
                    if (menu == m_mainMenu && item == m_menuItemBuyNow)
                    {
                        SetControlToOnePlayer(viewMgr);
                        m_menuResult = menuResults.BuyNow;
                    }
                    break;

                // B only takes control here. The back sound and the exit confirmation come from
                // DoOnMenuEvent.
                case MenuEvent.OnButtonB:
					SetControlToOnePlayer(viewMgr);
                    break;

                case MenuEvent.OnMouseMoveFocus:
                    break;

                case MenuEvent.OnMouseMovePosition:
                    break;
            }

			return false;
		}

		private void InitMenu()
		{
			// Builds the items from top to bottom. Buy Now starts as null, and Update adds it only
			// in trial mode.
			m_mainMenu = MenuMgr.AddMenu(String.Empty, true);
			m_menuItemSingleplayerGame = m_mainMenu.AddMenuItem(Strings.TEXT_SINGLEPLAYER_GAME);
            m_menuItemMultiplayerGame = m_mainMenu.AddMenuItem(Strings.TEXT_MULTIPLAYER_GAME);
			m_menuItemAwards = m_mainMenu.AddMenuItem(Strings.TEXT_AWARDS);
			m_menuItemOptions = m_mainMenu.AddMenuItem(Strings.TEXT_OPTIONS);
			m_menuItemControls = m_mainMenu.AddMenuItem(Strings.TEXT_CONTROLS);
			m_menuItemCredits = m_mainMenu.AddMenuItem(Strings.TEXT_CREDITS);
			m_menuItemExit = m_mainMenu.AddMenuItem(Strings.TEXT_EXIT);
			m_menuItemBuyNow = null;

			MenuMgr.ActiveMenu(m_mainMenu);
		}

		/// <summary>
		/// Gives control to a single player and remembers that, so Update can release it later.
		/// </summary>
		private void SetControlToOnePlayer(IViewMgr viewMgr)
		{
			viewMgr.SYS_SetControllingPlayerNow(true);
			m_bOnePlayerInControl = true;
		}
        public void Reset()
        {
            m_menuResult = menuResults.state_init;
        }

        /// <summary>
        /// Runs when the selector finishes. A null device clears m_bStorageStarted so that
        /// ResidentUpdate opens the selector again. A device is passed to the storage manager, and
        /// the next UpdateSettings can then load from it. An exception is treated the same as a
        /// null device.
        /// </summary>
        public void DeviceCallback(IAsyncResult result)
        {
            try
            {
                m_device = Guide.EndShowStorageDeviceSelector(result);
                if (m_device == null)
                {
                    m_bStorageStarted = false;
                    m_bHasValidDevice = false;
                }
                else
                {
                    m_bHasValidDevice = true;
                    m_storageMgr.SetDevice(m_device);
                }
            }
            catch (System.Exception)
            {
                m_device = null;
                m_bStorageStarted = false;
                m_bHasValidDevice = false;
            }
        }

        /// <summary>
        /// Runs once per valid device, or again after the flag is cleared. It loads the controlling
        /// player's options and then sets the volumes, using the config default when a setting is
        /// on and 0 when it is off. With music on, track 1 starts only if it is not already
        /// playing. With music off, both tracks stop.
        /// </summary>
        private void UpdateSettings()
        {
            if (m_bHasLoadedSettings == false
                && m_bHasValidDevice)
            {
                m_storageMgr.Load(InputConfig.ControllingPlayer);
                IGameOptions options = m_baseServices.Options;

                m_bHasLoadedSettings = true;

                m_audioMgr.setMusicVolume(options.Music ? ClassicardLib.Config.DefaultMusicVolume : 0.0f);
                m_audioMgr.setSoundFxVolume(options.SoundFX ? ClassicardLib.Config.DefaultSoundFxVolume : 0.0f);

                if (options.Music)
                {
                    if (!m_audioMgr.isPlaying(m_music1Id))
                    {
                        m_audioMgr.playStopping(m_music1Id);
                    }
                }
                else
                {
                    m_audioMgr.stop(m_baseServices.SoundEffects.music1Id);
                    m_audioMgr.stop(m_baseServices.SoundEffects.music2Id);
                }
            }
        }

        #region interrupt handlers
        /// <summary>
        /// Reloads the settings for the new controlling player when a device is valid. Any
        /// exception is swallowed so that the handler cannot throw back into InputConfig.
        /// </summary>
        private void OnControllingPlayerSet(PlayerIndex newIndex)
        {
            try
            {
                if (m_bHasValidDevice)
                {
                    m_bHasLoadedSettings = false;
                    bool bFocus = m_bHasFocus;
                    m_bHasFocus = true;
                    this.UpdateSettings();
                    m_bHasFocus = bFocus;
                }
            }
            catch { }
        }

        /// <summary>
        /// A sign-out reloads the settings when a device is valid. Exceptions are swallowed.
        /// </summary>
        private void SignedInGamer_SignedOut(object sender, SignedOutEventArgs e)
        {
            try
            {
                if (m_bHasValidDevice)
                {
                    m_bHasLoadedSettings = false;
                    this.UpdateSettings();
                }
            }
            catch { }
        }

        /// <summary>
        /// A sign-in reloads the settings when a device is valid. Exceptions are swallowed.
        /// </summary>
        private void SignedInGamer_SignedIn(object sender, SignedInEventArgs e)
        {
            try
            {
                if (m_bHasValidDevice)
                {
                    m_bHasLoadedSettings = false;
                    this.UpdateSettings();
                }
            }
            catch { }
        }
        #endregion

        #region Dialog
        protected override void DoOnClose(IViewMgr viewMgr)
        {
            // save options
            viewMgr.Push(new SaveDialog<GameBaseServices>(m_baseServices));
        }

        /// <summary>
        /// A null result sets Exit, so the next Update closes this view. Any other result leaves
        /// the menu running.
        /// </summary>
        void DoOnAreYouSureResultReceiver(object result)
        {
            if (result == null)
                m_state = menuState.Exit;
        }

        /// <summary>
        /// B plays the back sound and starts the exit confirmation instead of the base handling.
        /// </summary>
        protected override void DoOnMenuEvent(MenuList menu, MenuItem item, MenuEvent menuEvent)
        {
            if (MenuEvent.OnButtonB == menuEvent)
            {
                m_audioMgr.play(m_soundEffects.GetMenuSound(MenuSound.Back));
                m_state = menuState.PushExit;
                return;

            }
            base.DoOnMenuEvent(menu, item, menuEvent);
        }
        #endregion
    }
}
