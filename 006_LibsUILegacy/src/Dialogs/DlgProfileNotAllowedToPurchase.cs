/*
 * Builds an info dialog whose three text lines come from one of two fixed string sets, picked by
 * the FailMsg value. Closing on Enter, A or B is inherited from InfoDialog.
 */
using System;
using Libs.UI.Legacy;
using Libs.UI.Properties;
using BeltaRo.Input;

namespace Libs.UI.Legacy.Dialogs
{
    internal class DlgProfileNotAllowedToPurchase<T> : InfoDialog<T> where T : ViewBaseServices
    {
        public enum FailMsg
        {
            ExitGame,
            Multiplayer,
        }
        #region public methods
        public DlgProfileNotAllowedToPurchase(T baseServices, FailMsg msg) :
            base(baseServices, String.Empty, String.Empty, String.Empty)
        {
            UIAlpha = 0.9f;
            // Any FailMsg value outside the two cases leaves caption, content and footer as the
            // empty strings passed to the base constructor.
            switch (msg)
            {
                case FailMsg.Multiplayer:
                    Caption = Strings.TEXT_MP_MSG1;
                    Content = Strings.TEXT_MP_MSG2;
                    Footer = Strings.TEXT_MP_MSG3;
                    break;

                case FailMsg.ExitGame:
                    Caption = Strings.TEXT_EXIT_MSG1;
                    Content = Strings.TEXT_EXIT_MSG2;
                    Footer = Strings.TEXT_EXIT_MSG3;
                    break;
            }

        }
        #endregion
    }
}
