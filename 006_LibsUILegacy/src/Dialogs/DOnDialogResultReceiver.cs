/*
 * Delegate signatures that dialogs call back with their outcome: an object, nothing, an int or a
 * bool.
 */
namespace Libs.UI.Legacy.Dialogs
{
    public delegate void DOnDialogResultReceiver(object result);
    public delegate void DOnDialogResultReceiver0();
    public delegate void DOnDialogResultReceiver1(int result);
    public delegate void DOnDialogResultReceiverBool(bool bResult);
}
