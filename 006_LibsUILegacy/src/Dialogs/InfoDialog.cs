/*
 * Shows a caption, content and footer in the shared dialog bar. It closes on the first Enter
 * press, and ViewDialog still closes it on A or B.
 */
using System;
using BeltaRo.Input;

namespace Libs.UI.Legacy.Dialogs
{
    public class InfoDialog<T> : ViewDialog<T> where T : ViewBaseServices
    {
        #region public methods
        public InfoDialog(T baseServices, String strCaption, String strContent, String strFooter) :
            base(baseServices)
        {
            Caption = strCaption;
            Content = strContent;
            Footer = strFooter;
        }

        public override void OnButtonStatusChanged(IViewMgr viewMgr, VirtualButtons btn, bool bPressed)
        {
            // Once Enter has closed the dialog, every later button event is ignored, so Close is
            // not requested twice.
            if (m_bIsClosed) return;

            if (VirtualButtons.Enter == btn)
            {
                if (bPressed)
                {
                    viewMgr.Close(this);
                    m_bIsClosed = true;
                }
            }

            // Base handling still runs after the Enter check, and it closes the dialog on A or B
            // unless the Guide is visible.
            base.OnButtonStatusChanged(viewMgr, btn, bPressed);
        }

        public override void Update(IViewMgr viewMgr)
        {
            base.Update(viewMgr);
        }

        public override void Draw()
        {
            base.Draw();
        }

        private bool m_bIsClosed = false;
        #endregion
    }
}
