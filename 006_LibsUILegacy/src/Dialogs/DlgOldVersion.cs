/*
 * An informational dialog whose caption, content and footer start empty in the base constructor
 * and are then filled from localized resource strings. One constructor picks a string set by
 * whether the client or the server side is outdated. The other puts a user name into the caption's
 * format string. Both set the dialog to 90% opacity.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.GamerServices;

namespace Libs.UI.Legacy.Dialogs
{
    public class DlgOldVersion<T> : InfoDialog<T> where T : ViewBaseServices
    {
        public enum Reason
        {
            OldClient,
            OldServer,
        }

        public DlgOldVersion(T baseServices, Reason reason)
            : base(baseServices, string.Empty, string.Empty, string.Empty)
        {
            UIAlpha = 0.9f;

            // A Reason value outside these two cases leaves caption, content and footer as the
            // empty strings given to the base.
            switch (reason)
            {
                case Reason.OldClient:
                    Caption = Libs.UI.Properties.Strings.TEXT_EXIT1_MSG1;
                    Content = Libs.UI.Properties.Strings.TEXT_EXIT1_MSG2;
                    Footer  = Libs.UI.Properties.Strings.TEXT_EXIT1_MSG3;
                    break;
                case Reason.OldServer:
                    Caption = Libs.UI.Properties.Strings.TEXT_EXIT2_MSG1;
                    Content = Libs.UI.Properties.Strings.TEXT_EXIT2_MSG2;
                    Footer = Libs.UI.Properties.Strings.TEXT_EXIT2_MSG3;
                    break;
            }
        }

        public DlgOldVersion(T baseServices, string strUserName)
            : base(baseServices, string.Empty, string.Empty, string.Empty)
        {
            UIAlpha = 0.9f;
            // A null name is shown as "?" instead of an empty gap in the formatted caption.
            strUserName = strUserName != null ? strUserName : "?";

            Caption = string.Format(Libs.UI.Properties.Strings.TEXT_FIRST_MSG1, strUserName);
            Content = Libs.UI.Properties.Strings.TEXT_FIRST_MSG2;
            Footer  = Libs.UI.Properties.Strings.TEXT_FIRST_MSG3;
        }
    }
}
