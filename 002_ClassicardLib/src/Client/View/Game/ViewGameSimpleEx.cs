using ClassicardLib.Client.Model;
using ClassicardLib.Client.View.Menu;
using ClassicardLib.Facade.Model;
using ClassicardLib.Properties;
using Libs.Net;
using Libs.Net.Concepts;
using Libs.Net.Concepts.Facade;
using Libs.UI.Legacy;
using Libs.UI.Legacy.Game;
using Libs.UI.Legacy.OldWidgets;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Storage;
using System.Net.Sockets;
using BeltaRo;
using BeltaRo.Transition;
using BeltaRo.UI.Widgets;
#if !XBOX_1_BUILD
#endif

namespace ClassicardLib.Client.View.Game
{
    public class ViewGameSimpleEx :
        ViewBase,
        IVirtualNetClientCallback,
        IViewGame
    {
        #region declarations

        private enum State
        {
            Waiting,
            Connected,
            BeginClose,
            DisconnectedDueToOldClientVersion,
            DisconnectedDueToOldServerVersion
        }

        private GameTestConfig m_testConfig;
        private ViewSimple m_view;
        private bool m_bHideCards;
        private bool m_bHasFocus;
        private State m_state = State.Waiting;
        private PlayerIndex m_playerIdx;
        private byte m_connId;
        private IGame m_world;
        private string m_strTest;
        private bool m_bTestWait;
        private ShadowClassFactory m_shadowClassFactory;
        private GameBaseServices m_baseServices;
        private Libs.Audio.AudioMgr m_audioMgr;
        private IVirtualNet m_net;
        private DevMenuOptions m_devOptions;

        #endregion

        /// <summary>
        /// The game of the player at playerIdx, shown once the client has the model. The in-game
        /// music takes over from the menu music until the view is disposed.
        /// </summary>
        public ViewGameSimpleEx(GameBaseServices baseServices, IVirtualNet net, PlayerIndex playerIdx, GameTestConfig testConfig)
        {
            m_baseServices = baseServices;
            m_net = net;
            m_playerIdx = playerIdx;
            m_testConfig = testConfig;
            m_audioMgr = baseServices.AudioMgr;

            m_audioMgr.stop(m_baseServices.SoundEffects.music1Id);
            if (m_baseServices.Options.Music)
            {
                m_audioMgr.playStopping(m_baseServices.SoundEffects.music2Id);
            }
        }

        /// <summary>
        /// The developer menu's switches, which the pause menu opens in developer mode.
        /// </summary>
        public DevMenuOptions DevOptions
        {
            get { return m_devOptions; }
            set { m_devOptions = value; }
        }

        #region IViewGame

        public IGame DEBUG_MODEL
        {
            get
            {
                return m_world;
            }
        }

        public int DEBUG_LocalPlayerIdx
        {
            get;
        }

        ~ViewGameSimpleEx()
        {
            Dispose(); // at least dispose dynamic objects
        }

        public bool CloseRequested
        {
            get
            {
                return m_state == State.BeginClose;
            }
        }

        public void HideCards(bool bEnabled)
        {
            m_bHideCards = bEnabled;
            if (m_view != null)
            {
                m_view.HideCards(bEnabled);
            }
        }

        public void SetFocus(bool bHasFocus)
        {
            m_bHasFocus = bHasFocus;
            if (m_view != null)
            {
                m_view.SetFocus(bHasFocus);
            }
        }

        #endregion

        #region IViewGame implementation for command line tests

        public bool DEBUG_HasPendingCmd
        {
            get
            {
                return m_view != null && m_view.DEBUG_HasPendingCmd;
            }
        }

        public bool DEBUG_HasPendingCardCmd
        {
            get
            {
                return m_view != null && m_view.DEBUG_HasPendingCardCmd;
            }
        }

        public bool DEBUG_AllowPass
        {
            get
            {
                return m_view != null && m_view.DEBUG_AllowPass;
            }
        }

        #endregion

        #region ViewBase

        public override void Dispose()
        {
            if (IsDisposed)
            {
                return;
            }

            m_audioMgr.stop(m_baseServices.SoundEffects.music2Id);
            if (m_baseServices.Options.Music)
            {
                m_audioMgr.playStopping(m_baseServices.SoundEffects.music1Id);
            }

            if (m_view != null)
            {
                m_view.Dispose();
                m_view = null;
            }

            base.Dispose();
        }

        /// <summary>
        /// Runs the table once connected. A client or server of another model version cannot
        /// play: the player is told which one is old and the game closes.
        /// </summary>
        public override void Update(IViewMgr viewMgr)
        {
            switch (m_state)
            {
                case State.Connected:
                    m_view.Update(viewMgr);
                    break;
                case State.DisconnectedDueToOldClientVersion:
                    viewMgr.Push(new Libs.UI.Legacy.Dialogs.DlgOldVersion<GameBaseServices>(m_baseServices, Libs.UI.Legacy.Dialogs.DlgOldVersion<GameBaseServices>.Reason.OldClient));
                    m_state = State.BeginClose;
                    break;
                case State.DisconnectedDueToOldServerVersion:
                    viewMgr.Push(new Libs.UI.Legacy.Dialogs.DlgOldVersion<GameBaseServices>(m_baseServices, Libs.UI.Legacy.Dialogs.DlgOldVersion<GameBaseServices>.Reason.OldServer));
                    m_state = State.BeginClose;
                    break;
            }
        }

        public override void Draw()
        {
            if (m_view != null)
            {
                m_view.Draw();
            }
        }

        /// <summary>
        /// Start pauses the game with the pause menu; the table gets every other button.
        /// </summary>
        public override void OnButtonStatusChanged(IViewMgr viewMgr, BeltaRo.Input.VirtualButtons btn, bool bPressed)
        {
            if (btn == BeltaRo.Input.VirtualButtons.ButtonStart && m_state == State.Connected)
            {
                if (bPressed)
                {
                    viewMgr.Push(new PauseMenuRender(m_baseServices, m_world, m_playerIdx, m_devOptions, OnPauseMenuResult));
                }
                return;
            }
            if (m_view != null)
            {
                m_view.OnButtonStatusChanged(viewMgr, btn, bPressed);
            }
        }

        public override void OnEvent(ViewEvent viewEvent, bool b)
        {
            if (m_view != null)
            {
                m_view.OnEvent(viewEvent);
            }
            base.OnEvent(viewEvent, b);
        }

        #endregion

        #region network

        public void OnConnectionReady(byte connId, object obj)
        {
            if (m_state == State.Waiting)
            {
                m_state = State.Connected;
                m_connId = connId;
                m_world = (IGame)obj;
                m_view = new ViewSimple(m_baseServices, m_net, m_world, connId, m_playerIdx);
                HideCards(m_bHideCards);
                SetFocus(m_bHasFocus);
            }
        }

        /// <summary>
        /// A version mismatch is shown on the next Update; a kick or a lost session ends the game.
        /// </summary>
        public void OnDisconnected(DisconnectReason reason)
        {
            switch (reason)
            {
                case DisconnectReason.OldClientVersion:
                    m_state = State.DisconnectedDueToOldClientVersion;
                    break;
                case DisconnectReason.OldServerVersion:
                    m_state = State.DisconnectedDueToOldServerVersion;
                    break;
                default:
                    m_state = State.BeginClose;
                    break;
            }
        }

        #endregion

        #region event handlers

        private void OnPauseMenuResult(bool bCloseNow)
        {
            if (bCloseNow && m_state == State.Connected)
            {
                m_state = State.BeginClose;
            }
        }

        #endregion
    }
}
