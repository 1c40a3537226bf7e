/*
 * A modal view that waits until the player at a given index has a signed-in profile fit for the
 * session type, then reports through a callback and closes itself. Update drives a small state
 * machine. Scanning checks the profile and opens the system sign-in once. For online sessions in
 * trial mode, it first pushes a purchase dialog or a not-allowed-to-purchase dialog. While such a
 * sub-dialog is open, Update does nothing, and regaining focus resumes scanning. Success passes
 * the view itself to the callback, failure passes null, and an exception during Update becomes
 * failure.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Net;
using Libs.Util;
using Libs.UI.Legacy.View;
using Libs.Util.Xna;

namespace Libs.UI.Legacy.Dialogs
{
    class ViewProfileSignIn<T> : ViewDialog<T> where T : ViewBaseServices
    {
        private PlayerIndex m_playerIdx;
        private NetworkSessionType m_sessionType;
        private DOnDialogResultReceiver m_resultReceiver;
        /// <summary>
        /// Set once the purchase offer or its refusal dialog has been pushed, so that branch runs
        /// at most once per instance.
        /// </summary>
        private bool m_bHasShownMarketPlace;
        /// <summary>
        /// True while a pushed sub-dialog is on top; Update skips all work until a focus-gained
        /// event clears it.
        /// </summary>
        private bool m_bShowingSubDialog;

        private enum State
        {
            ScanProfile,
            ScanProfileDuringSignin,
            ShowingMarketPlace,
            BeginCloseOnSuccess,
            BeginCloseOnFail,
            Closed,
        };
        /// <summary>
        /// Starts at ScanProfile; the BeginCloseOn states report to the callback on the next Update
        /// and then move to Closed, which no switch case handles.
        /// </summary>
        private State m_state;

        public ViewProfileSignIn(T baseServices, PlayerIndex playerIdx, NetworkSessionType sessionType,
                                 DOnDialogResultReceiver resultReceiver) :
            base(baseServices)
        {
            m_playerIdx = playerIdx;
            m_sessionType = sessionType;
            m_resultReceiver = resultReceiver;
            m_state = State.ScanProfile;

            ShowDefaultUI = false;
        }
        public override void OnEvent(ViewEvent viewEvent, bool b)
        {
            if (viewEvent == ViewEvent.Focus)
            {
                if (b)
                {
                    // Hack: Don't treat focus earned as we received messages that we chose the subdialog..
                    m_bShowingSubDialog = false;
                }
            }
            base.OnEvent(viewEvent, b);
        }

        public override void Update(IViewMgr viewMgr)
        {
            // Work stops while a sub-dialog is open, so the scan does not push another dialog or
            // open sign-in beneath it.
            if (m_bShowingSubDialog)
                return;

            // An exception from the scan, the callback or the close sets BeginCloseOnFail, so the
            // next Update reports null and closes.
            try
            {
                switch (m_state)
                {
                    case State.ScanProfile:
                    case State.ScanProfileDuringSignin:
                        DoScanProfile(viewMgr);
                        break;
                    case State.BeginCloseOnSuccess:
                        // OnDialogResultReceiver is a delegate that returns void, so it doesn't have 
                        // a true/false indication of success/failure like a normal method might.
                        // We'll explicitly pass a non-null value to indicate we bee successful, so 
                        // the callee can get a non-null object if we succeed and a null object if we 
                        // fail.
                        m_state = State.Closed;
                        // The callback is optional, and a non-null argument (this view) marks
                        // success.
                        if (m_resultReceiver != null)
                            m_resultReceiver(this);
                        viewMgr.Close(this);
                        break;
                    case State.BeginCloseOnFail:
                        m_state = State.Closed;
                        if (m_resultReceiver != null)
                            m_resultReceiver(null);
                        viewMgr.Close(this);
                        break;
                }
            }
            catch (Exception)
            {
                // Fail if anything weird happens
                m_state = State.BeginCloseOnFail;
            }
        }

        /// <summary>
        /// Runs on each scanning Update. A valid profile means success at once. While the system
        /// guide is visible nothing is decided, because sign-in or purchase UI may still change the
        /// profile. Once the guide is hidden, the code offers a purchase, opens sign-in or fails.
        /// </summary>
        private void DoScanProfile(IViewMgr viewMgr)
        {
            if (ValidProfileSignedIn())
            {
                m_state = State.BeginCloseOnSuccess;
                return;
            }

            // If anything changes the guide state, we need to evaluate the player profile again
            if (!GuideEx.IsVisible)
            {
                // Trial mode with an online session and a signed-in but not yet valid profile:
                // offer purchase if the profile may buy content, else show the refusal dialog. If
                // the profile is still invalid after that dialog closes, the next test
                // (!IsTrialMode || !shown) is false in trial mode, so the view fails and sign-in
                // is not opened.
                if (!m_bHasShownMarketPlace && GuideEx.IsTrialMode && NetworkUtil.IsOnlineSessionType(m_sessionType) &&
                    Gamer.SignedInGamers[m_playerIdx] != null)
                {
                    if (Gamer.SignedInGamers[m_playerIdx].Privileges.AllowPurchaseContent)
                    {
                        ShowMarketplace(viewMgr);
                        m_bShowingSubDialog = true;
                    }
                    else
                    {
                        viewMgr.Push(new DlgProfileNotAllowedToPurchase<T>(m_baseServices,
                                     DlgProfileNotAllowedToPurchase<T>.FailMsg.Multiplayer));
                        m_bShowingSubDialog = true;
                    }

                    m_bHasShownMarketPlace = true;
                }
                else if (m_state != State.ScanProfileDuringSignin && (!GuideEx.IsTrialMode || !m_bHasShownMarketPlace))
                {
                    // Sign-in opens at most once per view because the new state fails the test
                    // above; coming back from the guide with no valid profile leads to failure. It
                    // shows one pane and asks for online profiles only for online session types.
                    Guide.ShowSignIn(1, NetworkUtil.IsOnlineSessionType(m_sessionType));
                    m_state = State.ScanProfileDuringSignin;
                }
                else
                {
                    m_state = State.BeginCloseOnFail;
                }
            }
        }

        /// <summary>
        /// A profile is valid when someone is signed in at the player index; for online session
        /// types it must also be signed in to Live and allowed online sessions. An exception while
        /// reading the gamer counts as invalid.
        /// </summary>
        private bool ValidProfileSignedIn()
        {
            try
            {
                SignedInGamer g = Gamer.SignedInGamers[m_playerIdx];

                if (g == null)
                    return false;

                if (NetworkUtil.IsOnlineSessionType(m_sessionType))
                {
                    if (!g.IsSignedInToLive)
                        return false;

                    if (!g.Privileges.AllowOnlineSessions)
                        return false;
                }

                return true;
            }
            catch (Exception)
            {
                // Some exception checking the gamer? Fail.
            }

            return false;
        }

        private void ShowMarketplace(IViewMgr viewMgr)
        {
            viewMgr.Push(new DlgBuyGame<T>(m_baseServices, m_playerIdx, true));
        }
    }
}
