/*
 * Holds one discovered Bluetooth device's identifier, display name, signal strength and icon for
 * display.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models
{
    public class BluetoothDevice
    {
        public string DeviceId { get; set; }
        public string DeviceName { get; set; }
        public int Rssi { get; set; }
        public string Icon { get; set; }
        public BluetoothDevice()
        {
        }
    }
}
