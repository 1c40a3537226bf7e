/*
 * Shows a saving notice, runs one save for the controlling player, then closes itself. It waits
 * until it gains focus and moves to SaveNow, and the next Update performs the save and the close.
 * All button input is swallowed, so the dialog cannot be dismissed. In trial mode nothing is
 * drawn, and the first Update closes it without saving.
 */
using System;
using BeltaRo.Input;
using Libs.UI.Properties;
using Libs.Util;
using Libs.Util.Xna;

namespace Libs.UI.Legacy.Dialogs
{
    public class SaveDialog<T> : InfoDialog<T> where T : ViewBaseServices
    {
        #region public methods

        public SaveDialog(T baseServices) :
            base(baseServices, String.Empty, String.Empty, String.Empty)
        {
            // In trial mode the texts stay empty, since Draw shows nothing and Update closes the
            // dialog at once.
            if (GuideEx.IsTrialMode) return;
            UIAlpha = 0.9f;
            Caption = Strings.TEXT_SAVING;
            Content = String.Empty;
            Footer = Strings.TEXT_PLEASE_DO_NOT_TURNOFF_YOUR_XBOX;
        }

        public override void OnButtonStatusChanged(IViewMgr viewMgr, VirtualButtons btn, bool bPressed)
        {
            // Eat input here!
        }

        public override void OnEvent(ViewEvent viewEvent, bool b)
        {
            if (viewEvent == ViewEvent.Focus)
            {
                if (b)
                {
                    // Only a focus gain while in WaitReady schedules a save; later focus events in
                    // SaveNow or Closed change nothing.
                    if (m_dialogState == State.WaitReady)
                    {
                        m_dialogState = State.SaveNow;
                    }
                }
            }
            base.OnEvent(viewEvent, b);
        }

        public override void Update(IViewMgr viewMgr)
        {
            base.Update(viewMgr);
            if (GuideEx.IsTrialMode)
            {
                viewMgr.Close(this);
                return;
            }
            if (m_dialogState == State.SaveNow)
            {
                // State moves to Closed before saving, so a further Update cannot start a second
                // save.
                m_dialogState = State.Closed;
                m_baseServices.StorageMgr.Save(InputConfig.ControllingPlayer);
                viewMgr.Close(this);
            }
        }

        public override void Draw()
        {
            if (GuideEx.IsTrialMode) return;
            base.Draw();
        }

        private State m_dialogState = State.WaitReady;
        #endregion

        private enum State
        {
            WaitReady,
            SaveNow,
            Closed,
        }
    }
}
