/*
 * Message reporting a Bluetooth failure by error type with an optional text, which defaults to an
 * empty string rather than null.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events
{
    public class ReceivedBluetoothError
    {
        public string Message { get; set; }
        public BluetoothErrorType BluetoothErrorType { get; set; }

        public ReceivedBluetoothError(
            BluetoothErrorType bluetoothErrorType,
            string message = "")
        {
            BluetoothErrorType = bluetoothErrorType;
            Message = message;
        }
    }
}
