/*
 * Creates a network session as host through a small state machine driven by Update. A profile
 * sign-in dialog is pushed first, and a successful sign-in starts an asynchronous create. The
 * completion callback stores the session and sets the state that the next Update acts on. On
 * success the dialog closes and hands the session to the result receiver; on failure the receiver
 * gets null, and a privilege error sends the flow back to sign-in.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Libs.Net;
using Libs.UI.Properties;
using Libs.Util.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;

namespace Libs.UI.Legacy.Dialogs
{
    public struct NetSessionConfig
    {
        public PlayerIndex PlayerIdx;
        public NetworkSessionType Type;
        public bool IsServer;
        public int PrivateGamerSlots; // only effective when creating server
        public int ResponseTimeLimit; // only effective when creating server
        public NetSessionConfig(PlayerIndex playerIdx, NetworkSessionType type, bool bIsServer)
        {
            PlayerIdx = playerIdx;
            Type = type;
            IsServer = bIsServer;
            PrivateGamerSlots = 0;
            ResponseTimeLimit = 0;
        }
        public NetSessionConfig(PlayerIndex playerIdx, NetworkSessionType netSessionType,
                 int privateGamerSlots, int responseTimeLimit)
        {
            PlayerIdx = playerIdx;
            Type = netSessionType;
            IsServer = true; // only create game session has this function
            // Negative private slot counts become 0, e.g. -2 gives 0; the view's constructor then
            // caps the value at its maximum of four gamers.
            PrivateGamerSlots = privateGamerSlots >= 0 ? privateGamerSlots : 0;
            ResponseTimeLimit = responseTimeLimit;
        }
    }
        
    public class ViewNetworkSessionCreate<T> : ViewDialog<T> where T : ViewBaseServices
    {
        #region public methods
        public ViewNetworkSessionCreate(T baseServices, String strCaption, String strFooter,
            NetworkSessionProperties sessionProperties, DOnDialogResultReceiver res, NetSessionConfig config) : base(baseServices)
        {
            m_resultReceiver = res;
            m_state = State.ShowProfileSignin;
            m_sessionProperties = sessionProperties;
            m_config = config;
            // Caps private slots at the session's total of four gamers, e.g. 6 becomes 4.
            m_config.PrivateGamerSlots = Math.Min(m_config.PrivateGamerSlots, m_maximumGamers);
            Caption = strCaption;
            Footer = strFooter;
        }

        public override void Dispose()
        {
            base.Dispose();
            // Set only between a successful create and its hand-off; Update clears it after
            // passing it to the receiver, so a delivered session is not disposed here.
            if (m_session != null)
            {
                m_session.Dispose();
                m_session = null;
            }

            if (m_createResult != null)
            {
                try
                {
                    // Ends a create still pending and disposes the session it made, which no
                    // receiver gets; errors are ignored since the view is going away.
                    NetworkSession.EndCreate(m_createResult).Dispose();
                }
                catch (Exception e)
                {
                }
                m_createResult = null;
            }
        }

        public override void Update(IViewMgr viewMgr)
        {
            try
            {
                // The busy icon is switched on in every state, including the waiting ones.
                ShowBusyIcon = true;
                switch (m_state)
                {
                    case State.CreateBegin:
                        ScheduleCreate();
                        break;
                    case State.CreateCompleted:
                        viewMgr.Close(this);
                        m_state = State.Done;
                        m_resultReceiver(m_session);
                        m_session = null;
                        break;
                    case State.ShowProfileSignin:
                        // Moves to ShowProfileSigninInProgress, where Update does nothing until
                        // SignInResult sets the next state.
                        ShowProfileSignIn(viewMgr);
                        break;
                    case State.BeginFail:
                        m_state = State.Failed;
                        m_resultReceiver(null);
                        viewMgr.Close(this);
                        break;
                    default:
                        break;
                }
            }
            catch (GamerPrivilegeException)
            {
                // A privilege error restarts at the sign-in dialog instead of failing.
                m_state = State.ShowProfileSignin;
            }
            catch (Exception e)
            {
                // Any other error becomes BeginFail, which the next Update reports to the receiver
                // as null before closing.
                m_state = State.BeginFail;
            }

            base.Update(viewMgr);
        }
        #endregion

        #region private methods
        private void ScheduleCreate()
        {
            m_state = State.CreateInProgress;
            List<SignedInGamer> l = new List<SignedInGamer>();
            // Only the one signed-in gamer at the configured player index joins the new session as
            // a local player.
            l.Add(Gamer.SignedInGamers[m_config.PlayerIdx]);
            // The callback waits for the handle to be stored here, so a quick completion is not
            // taken for an abandoned request.
            lock (this)
            {
                // Created with room for four gamers, some of them private, and with the given
                // session properties; CreateCompleted runs when the create finishes.
                m_createResult = NetworkSession.BeginCreate(m_config.Type, l,
                    m_maximumGamers, m_config.PrivateGamerSlots,
                    m_sessionProperties, CreateCompleted, null);
            }
        }

        private void ShowProfileSignIn(IViewMgr viewMgr)
        {
            m_state = State.ShowProfileSigninInProgress;
            var dlg = new ViewProfileSignIn<T>(m_baseServices, m_config.PlayerIdx, m_config.Type, SignInResult);
            viewMgr.Push(dlg);
        }

        private void CreateCompleted(IAsyncResult result)
        {
            lock (this)
            {
                // Ignores completions that arrive after Dispose, or for a handle that is no longer
                // the stored one, such as one Dispose has already ended and cleared.
                if (IsDisposed || m_createResult != result)
                {
                    return;
                }
            }
            try
            {
                if (result.IsCompleted)
                {
                    // Cleared before EndCreate so that Dispose will not try to end the same
                    // request again.
                    m_createResult = null;
                    m_session = NetworkSession.EndCreate(result);
                    m_session.AllowHostMigration = false;
                    m_session.AllowJoinInProgress = true;
                    m_state = State.CreateCompleted;
                }
            }
            catch (GamerPrivilegeException)
            {
                m_state = State.ShowProfileSignin;
            }
            catch (Exception e)
            {
                m_state = State.BeginFail;
            }
        }

        private void SignInResult(object obj)
        {
            // Any non-null result counts as signed in; null leads to failure.
            if (obj != null)
            {
                m_state = State.CreateBegin;
            }
            else
            {
                m_state = State.BeginFail;
            }
        }


        #endregion

        #region private type definition
        private enum State
        {
            CreateBegin,
            CreateInProgress,
            CreateCompleted,
            Done,

            ShowProfileSignin,
            ShowProfileSigninInProgress,

            BeginFail,
            Failed,
        }
        #endregion

        #region private definitions
        const int m_maximumGamers = 4;
        const int m_maximumLocalPlayers = 1;
        private NetworkSessionProperties m_sessionProperties;
        private State m_state;
        private NetworkSession m_session;
        private IAsyncResult m_createResult;
        private DOnDialogResultReceiver m_resultReceiver;
        private NetSessionConfig m_config;
        #endregion
    }
}
