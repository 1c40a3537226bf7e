/*
 * Runs a network session search as a dialog driven by Update. It first pushes a profile sign-in
 * view. After a successful sign-in result it starts an asynchronous find for the configured
 * player, and once the callback reports completion it hands the found session collection to the
 * result receiver. Update and the completion callback communicate only through m_state and the
 * stored find handle. A privilege error sends the dialog back to sign-in, and any other error
 * reports null to the receiver.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework.Net;
using Microsoft.Xna.Framework.GamerServices;

namespace Libs.UI.Legacy.Dialogs {
    public class ViewNetworkSessionFind<T> : ViewDialog<T> where T : ViewBaseServices {
        private const int m_maximumGamers = 4;

        private const int m_maximumLocalPlayers = 1;

        private NetworkSessionProperties m_sessionProperties;

        private DOnDialogResultReceiver m_resultReceiver;

        private State m_state;

        /// <summary>
        /// Owned by this dialog until it is passed to the result receiver; Dispose frees it if it
        /// is still held.
        /// </summary>
        private AvailableNetworkSessionCollection m_sessions;

        /// <summary>
        /// Handle of the pending find. It is non-null only between BeginFind and the callback's
        /// EndFind, so Dispose can tell whether a search is still outstanding.
        /// </summary>
        private IAsyncResult m_findResult;

        private NetSessionConfig m_config;



        public ViewNetworkSessionFind(T baseServices, string strCaption, string strFooter, NetworkSessionProperties sessionProperties, DOnDialogResultReceiver res, NetSessionConfig config) : base(baseServices) {
            m_resultReceiver = res;
            m_state = State.ShowProfileSignin;
            m_sessionProperties = sessionProperties;
            m_config = config;
            m_config.PrivateGamerSlots = 0;
            m_config.PrivateGamerSlots = Math.Min(m_config.PrivateGamerSlots, m_maximumGamers);
            Caption = strCaption;
            Footer = strFooter;
        }



        public override void Dispose() {

            base.Dispose();
            if (m_sessions != null)
            {
                m_sessions.Dispose();
                m_sessions = null;
            }
            // Ending a still-pending find waits for it to finish. The collection it yields is
            // disposed because no receiver will ever get it.
            if (m_findResult != null)
            {
                NetworkSession.EndFind(m_findResult).Dispose();
                m_findResult = null;
            }
        }



        /// <summary>
        /// Called each frame. States without a case here (FindInProgress,
        /// ShowProfileSigninInProgress, Done, Failed) are waiting for a callback or are finished,
        /// so they do nothing.
        /// </summary>
        public override void Update(IViewMgr viewMgr) {
            try {
                ShowBusyIcon = true;
                switch (m_state) {
                    case State.FindBegin:
                        ScheduleFind();
                        break;
                    case State.FindCompleted:
                        // Closing and moving to Done before calling the receiver keeps this case
                        // from running again on a later frame.
                        viewMgr.Close(this);
                        m_state = State.Done;
                        m_resultReceiver(m_sessions);
                        // Transfer ownership
                        m_sessions = null;
                        break;
                    case State.ShowProfileSignin:
                        ShowProfileSignIn(viewMgr);
                        break;
                    case State.BeginFail:
                        // BeginFail is set by exceptions or by a null sign-in result. Switching to
                        // Failed means the receiver gets null only once.
                        m_state = State.Failed;
                        viewMgr.Close(this);
                        m_resultReceiver(null);
                        break;
                }
            } catch (GamerPrivilegeException) {
                m_state = State.ShowProfileSignin;
            } catch (Exception) {
                m_state = State.BeginFail;
            }
            base.Update(viewMgr);
        }



        private void ScheduleFind() {
            m_state = State.FindInProgress;
            List<SignedInGamer> gamers = new List<SignedInGamer>();
            // Only the gamer at m_config.PlayerIdx takes part, so the list always holds exactly
            // one entry.
            gamers.Add(Gamer.SignedInGamers[m_config.PlayerIdx]);
            // The callback waits for the handle to be stored here.
            lock (this) {
                m_findResult = NetworkSession.BeginFind(
                    m_config.Type,
                    gamers,
                    m_sessionProperties,
                    new AsyncCallback(FindCompleted),
                    null);
            }
        }



        /// <summary>
        /// The pushed sign-in view reports back through SignInResult; until then Update stays idle
        /// in ShowProfileSigninInProgress.
        /// </summary>
        private void ShowProfileSignIn(IViewMgr viewMgr) {
            m_state = State.ShowProfileSigninInProgress;
            viewMgr.Push(new ViewProfileSignIn<T>(
                m_baseServices,
                m_config.PlayerIdx,
                m_config.Type,
                new DOnDialogResultReceiver(SignInResult)));
        }



        /// <summary>
        /// Runs as the completion callback. The lock pairs with the one in ScheduleFind, so
        /// m_findResult is already assigned when it is compared here. Results for a disposed dialog
        /// or for another handle are ignored.
        /// </summary>
        private void FindCompleted(IAsyncResult result) {
            lock (this) {
                if (IsDisposed || m_findResult != result) {
                    return;
                }
            }
            try {
                if (result.IsCompleted) {
                    // Clearing the handle before EndFind stops Dispose from ending the same find a
                    // second time.
                    m_findResult = null;
                    m_sessions = NetworkSession.EndFind(result);
                    m_state = State.FindCompleted;
                }
            } catch (GamerPrivilegeException) {
                m_state = State.ShowProfileSignin;
            } catch (Exception) {
                m_state = State.BeginFail;
            }
        }



        /// <summary>
        /// A non-null sign-in result starts the search on the next Update; null fails the dialog.
        /// </summary>
        private void SignInResult(Object obj) {
            if (obj != null) {
                m_state = State.FindBegin;
            } else {
                m_state = State.BeginFail;
            }
        }



        enum State {
            FindBegin,
            FindInProgress,
            FindCompleted,
            Done,
            ShowProfileSignin,
            ShowProfileSigninInProgress,
            BeginFail,
            Failed
        }

    }
}
