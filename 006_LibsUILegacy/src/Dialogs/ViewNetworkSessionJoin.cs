/*
 * Joins one chosen available network session as a dialog. The first Update starts an asynchronous
 * join, and the callback stores the resulting session and advances the state. A later Update then
 * closes the dialog and passes the session to the result receiver, or passes null after any error.
 * Update and the callback share m_state and m_joinResult.
 */
using System;
using Microsoft.Xna.Framework.Net;

namespace Libs.UI.Legacy.Dialogs {
    public class ViewNetworkSessionJoin<T> : ViewDialog<T> where T : ViewBaseServices {
        private AvailableNetworkSession m_availableSession;

        /// <summary>
        /// Set by the callback and owned here until it is handed to the receiver; Dispose frees it
        /// if it is still held.
        /// </summary>
        private NetworkSession m_session;

        private DOnDialogResultReceiver m_resultReceiver;

        private State m_state;

        private IAsyncResult m_joinResult;



        public ViewNetworkSessionJoin(T baseServices, string strCaption, string strFooter, DOnDialogResultReceiver resultReceiver, AvailableNetworkSession session) : base(baseServices) {
            m_resultReceiver = resultReceiver;
            m_availableSession = session;
            m_state = State.Join;
            Caption =  strCaption;
            Footer =  strFooter;
        }



        public override void Dispose() {
            base.Dispose();
            if (m_session != null) {
                m_session.Dispose();
                m_session = null;
            }
            if (m_joinResult != null) {
                // Ending a still-pending join waits for it and disposes the session it produces,
                // since no receiver will get that session.
                NetworkSession.EndJoin(m_joinResult).Dispose();
                m_joinResult = null;
            }
        }



        public override void Update(IViewMgr viewMgr) {
            try {
                ShowBusyIcon = true;
                switch (m_state) {
                    case State.Join:
                        // BeginJoin runs once; the state moves to JoinInProgress first so later
                        // updates wait for the callback, which waits for the handle to be stored.
                        m_state = State.JoinInProgress;
                        lock (this) {
                            m_joinResult = NetworkSession.BeginJoin(m_availableSession, new AsyncCallback(JoinCompleted), null);
                        }
                        break;
                    case State.JoinCompleted:
                        // Moving to Done and closing before the receiver call delivers the session
                        // once. Nulling it afterwards keeps Dispose from freeing a session the
                        // receiver now owns.
                        m_state = State.Done;
                        viewMgr.Close(this);
                        m_resultReceiver(m_session);
                        // Transfer ownership
                        m_session = null;
                        break;
                    case State.BeginFail:
                        m_state = State.Failed;
                        viewMgr.Close(this);
                        m_resultReceiver(null);
                        break;
                }
            } catch (Exception) {
                m_state = State.BeginFail;
            }
            base.Update(viewMgr);
        }



        /// <summary>
        /// Completion callback. The lock ensures m_joinResult has been stored before the
        /// comparison, and results for a disposed dialog or a different handle are dropped.
        /// </summary>
        private void JoinCompleted(IAsyncResult result) {
            lock (this) {
                if (IsDisposed || m_joinResult != result) {
                    return;
                }
            }

            try {
                if (result.IsCompleted) {
                    // Cleared before EndJoin so Dispose will not end this join again.
                    m_joinResult = null;
                    m_session = NetworkSession.EndJoin(result);
                    m_state = State.JoinCompleted;
                }
            } catch (Exception) {
                m_state = State.BeginFail;
            }
        }



        enum State {
            Join,
            JoinInProgress,
            JoinCompleted,
            Done,
            BeginFail,
            Failed
        }
    }
}
