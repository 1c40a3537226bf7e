/*
 * Wraps the asynchronous join of an invited network session in a busy dialog. Update drives a
 * state machine: it starts the join once, then idles until JoinCompleted runs on another thread
 * and either stores the session and moves to JoinCompleted, or moves to BeginFail. The next Update
 * closes the dialog and passes the session, or null on failure, to the result receiver. Exceptions
 * in either place become BeginFail. Dispose releases a session or a pending join that the receiver
 * never got.
 */
using System;
using Microsoft.Xna.Framework.Net;
using Libs.UI.Legacy;

namespace Libs.UI.Legacy.Dialogs
{
    public class ViewNetworkSessionJoinInvited<T> : ViewDialog<T>
        where T : ViewBaseServices
    {
        private NetworkSession m_session;
        private DOnDialogResultReceiver m_resultReceiver;

        public ViewNetworkSessionJoinInvited(
            T baseServices
            , string strCaption
            , string strFooter
            , DOnDialogResultReceiver resultReceiver )
          : base( baseServices )
        {
            m_resultReceiver = resultReceiver;
            m_state = State.Join;
            Caption = strCaption;
            Footer = strFooter;
        }

        #region IDispose Members

        public override void Dispose()
        {
            base.Dispose();

            if( m_session != null )
            {
                m_session.Dispose();
                m_session = null;
            }

            // A handle that is still stored means JoinCompleted never ended the join, so it is
            // ended here and the session it returns is disposed.
            if( m_joinResult != null )
            {
                NetworkSession.EndJoinInvited( m_joinResult ).Dispose();
                m_joinResult = null;
            }
        }

        #endregion

        /// <summary>
        /// Update acts on Join, JoinCompleted and BeginFail. In JoinInProgress, Done and Failed it
        /// only keeps the busy icon shown.
        /// </summary>
        private enum State
        {
            Join,
            JoinInProgress,
            JoinCompleted,
            Done,
            BeginFail,
            Failed
        }

        private State m_state;
        public override void Update( IViewMgr viewMgr )
        {
            try
            {
                ShowBusyIcon = true;
                switch( m_state )
                {
                    // The async join is started only once; later passes wait in JoinInProgress
                    // until the completion callback changes the state. The state is set first,
                    // and the callback waits for the handle to be stored.
                    case State.Join:
                        {
                            m_state = State.JoinInProgress;

                            lock( this )
                            {
                                m_joinResult = NetworkSession.BeginJoinInvited(
                                    1
                                    , JoinCompleted
                                    , null );
                            }
                        }
                        break;
                    case State.JoinCompleted:
                        {
                            m_state = State.Done;
                            viewMgr.Close( this );
                            m_resultReceiver( m_session );
                            // Cleared after the hand-over so that Dispose does not dispose a
                            // session the receiver now holds.
                            m_session = null;
                        }
                        break;
                    case State.BeginFail:
                        {
                            m_state = State.Failed;
                            // A null result tells the receiver that the join failed.
                            m_resultReceiver( null );
                            viewMgr.Close( this );
                        }
                        break;
                }
            }
            catch( Exception )
            {
                // Any exception thrown in the switch moves the state to BeginFail, and the next
                // Update reports that as a null result.
                m_state = State.BeginFail;
            }

            base.Update( viewMgr );
        }

        private IAsyncResult m_joinResult;
        // WARNING! This function gets called on an independent thread.
        private void JoinCompleted( IAsyncResult result )
        {
            // A completion that arrives after disposal is dropped.
            if( IsDisposed ) { return; }

            lock( this )
            {
                // Only the handle currently stored is accepted; any other result is ignored.
                if( m_joinResult != result ) { return; }
            }

            try
            {
                if( result.IsCompleted )
                {
                    // The handle is cleared before EndJoinInvited, so Dispose will not try to end
                    // this join a second time.
                    m_joinResult = null;
                    m_session = NetworkSession.EndJoinInvited( result );
                    m_state = State.JoinCompleted;
                }
            }
            catch( Exception )
            {
                m_state = State.BeginFail;
            }
        }
    }
}
