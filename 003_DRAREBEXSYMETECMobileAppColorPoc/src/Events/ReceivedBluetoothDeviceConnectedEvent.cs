/*
 * Message carrying the name of a Bluetooth device reported as connected.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events
{
    public class ReceivedBluetoothDeviceConnectedEvent
    {
        public string DeviceName { get; set; }

        public ReceivedBluetoothDeviceConnectedEvent(string deviceName)
        {
            DeviceName = deviceName;
        }
    }
}
