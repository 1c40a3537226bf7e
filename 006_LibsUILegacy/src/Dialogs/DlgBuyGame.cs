/*
 * Runs the purchase flow for one player as a small state machine that advances once per Update
 * call. Unless it was created from a sign-in, it first pushes a profile sign-in view and waits for
 * that view's callback. It then opens the Marketplace guide when the signed-in profile may
 * purchase content, or pushes a not-allowed dialog otherwise. It polls the guide's visibility to
 * learn when the Marketplace is dismissed. It closes itself through the view manager from the
 * BeginClose state, which any exception in Update also leads to.
 */
using System;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;
using Microsoft.Xna.Framework.Net;
using BeltaRo.Input;
using Libs.Util;
using Libs.Util.Xna;
using Libs.UI;

namespace Libs.UI.Legacy.Dialogs
{
    public class DlgBuyGame<T> : ViewDialog<T> where T : ViewBaseServices
    {
        private State m_state;
        private PlayerIndex m_playerIdx;

        public DlgBuyGame(T baseServices, PlayerIndex playerIdx, bool bFromSignIn) : base(baseServices)
        {
            // Coming from a sign-in skips the profile step and goes straight to the Marketplace
            // check.
            m_state = bFromSignIn ? State.Start : State.EnsureProfileSignIn;
            m_playerIdx = playerIdx;
            this.ShowDefaultUI = false;
        }

        public override void OnEvent(ViewEvent viewEvent, bool b)
        {
            switch (viewEvent)
            {
                case ViewEvent.Focus:
                    // Regaining focus is the only signal here that the pushed not-allowed dialog
                    // has gone away, so that is when this dialog moves on to close.
                    if (b)
                    {
                        switch (m_state)
                        {
                            case State.ShowingNotAllowedToPurchase:
                                m_state = State.BeginClose;
                                break;
                        }
                    }
                    break;
            }

            base.OnEvent(viewEvent, b);
        }

        public override void Update(IViewMgr viewMgr)
        {
            try
            {
                switch (m_state)
                {
                    case State.EnsureProfileSignIn:

                        // The sign-in result arrives later through OnProfileResult;
                        // AwaitingProfileResults has no case below, so Update idles until that
                        // callback changes the state.
                        viewMgr.Push(new ViewProfileSignIn<T>(m_baseServices, m_playerIdx, NetworkSessionType.Local, new DOnDialogResultReceiver(OnProfileResult)));
                        m_state = State.AwaitingProfileResults;
                        break;

                    case State.Start:
                        // Waits for any guide still on screen to go away before opening the
                        // Marketplace, trying again on each Update.
                        if (!GuideEx.IsVisible)
                        {
                            ShowMarketPlace(viewMgr);
                        }

                        break;

                    case State.ShowingMarketPlace:
                        DoShowMarketPlace();
                        break;

                    case State.DoShowingNotAllowedToPurchase:
                        viewMgr.Push(new DlgProfileNotAllowedToPurchase<T>(m_baseServices, DlgProfileNotAllowedToPurchase<T>.FailMsg.ExitGame));
                        m_state = State.ShowingNotAllowedToPurchase;
                        break;


                    case State.BeginClose:
                        m_state = State.Closed;
                        viewMgr.Close(this);
                        break;
                }
            }
            catch (System.Exception)
            {
                // Any failure moves to BeginClose so the next Update closes the dialog instead of
                // leaving it in an unknown state.
                m_state = State.BeginClose;
            }

            base.Update(viewMgr);
        }


        private void ShowMarketPlace(IViewMgr viewMgr)
        {
            // Both a signed-in gamer at this index and the AllowPurchaseContent privilege are
            // required; a missing gamer takes the not-allowed path as well.
            if (SignedInGamer.SignedInGamers[m_playerIdx] != null && SignedInGamer.SignedInGamers[m_playerIdx].Privileges.AllowPurchaseContent)
            {
                // Set before the call so that the handler's BeginClose replaces it if opening the
                // guide throws.
                m_state = State.ShowingMarketPlace;
                try
                {
                    Guide.ShowMarketplace(m_playerIdx);
                }
                catch (System.Exception)
                {
                    m_state = State.BeginClose;
                }
            }
            else
            {
                m_state = State.DoShowingNotAllowedToPurchase;
            }
        }

        private void DoShowMarketPlace()
        {
            // Stays in ShowingMarketPlace while the guide is visible and begins closing once it is
            // gone.
            m_state = GuideEx.IsVisible ? State.ShowingMarketPlace : State.BeginClose;
        }

        private void OnProfileResult(object obj)
        {
            // A null result from the sign-in view is treated the same as a profile that may not
            // purchase.
            m_state = (obj != null)
                        ? State.Start
                        : State.DoShowingNotAllowedToPurchase;
        }

        private enum State
        {
            EnsureProfileSignIn,
            AwaitingProfileResults,

            Start,
            ShowingMarketPlace,
            DoShowingNotAllowedToPurchase,
            ShowingNotAllowedToPurchase,
            BeginClose,
            Closed
        }

    }
}
