/*
 * Kinds of Bluetooth failure; Other covers anything not listed.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events
{
    public enum BluetoothErrorType
    {
        BluetoothIsOff,
        CannotFindSavedDevice,
        Other
    }
}
