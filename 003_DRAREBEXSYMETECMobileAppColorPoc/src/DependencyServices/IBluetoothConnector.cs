/*
 * Platform contract for a Bluetooth measuring device. Commands return void, and their outcomes
 * arrive later through events: devices found, connected, disconnected, a measurement, an error or
 * a calibration result. Each event is paired with a handler method of the same signature. State
 * queries are asynchronous, apart from HasBluetoothOn.
 */
using System;
using System.Threading.Tasks;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.DependencyServices
{
    /// <summary>
    /// Manages scanning and connecting to bluetooth devices
    /// Implement this interface using a class in each platform
    /// </summary>
    public interface IBluetoothConnector
    {
        void InitiateBluetoothConnection();

        /// <summary>
        /// Optional parameter defaults are taken from the caller's static type, so calls made
        /// through this interface pass autoConnect false whatever an implementation declares.
        /// </summary>
        void StartScanningForDevices(long duration, bool autoConnect = false);

        void ConnectToDevice(BluetoothDevice bluetoothDevice);

        void TakeMeasurement();

        /// <summary>
        /// forgetDevice defaults to true, so a call made without the second argument passes true.
        /// </summary>
        void DisconnectDevice(BluetoothDevice bluetoothDevice, bool forgetDevice = true);

        void Calibrate();

        /// <summary>
        /// Synchronous check, next to the asynchronous IsBluetoothEnabled.
        /// </summary>
        bool HasBluetoothOn();

        Task<bool> IsBluetoothEnabled();

        Task<bool> IsDeviceConnected();

        Task<bool> IsDeviceCalibrated();

        Task<string> GetDeviceName();

        Task<int> GetCalibratedScanCount();


        event EventHandler<ReceivedBluetoothDevicesEvent> OnReceivedBluetoothDevicesEvent;

        void ReceiveDevicesEvent(object sender, ReceivedBluetoothDevicesEvent e);


        event EventHandler<ReceivedBluetoothDeviceConnectedEvent> OnDeviceConnected;

        void DeviceConnectedEvent(object sender, ReceivedBluetoothDeviceConnectedEvent e);


        event EventHandler<EventArgs> OnDeviceDisconnected;

        void DeviceDisconnectedEvent(object sender, EventArgs e);


        event EventHandler<ReceivedBluetoothMeasurementEvent> OnReceivedMeasurementEvent;

        void ReceivedMeasurementEvent(object sender, ReceivedBluetoothMeasurementEvent e);


        event EventHandler<ReceivedBluetoothError> OnReceivedBluetoothError;

        void ReceivedBluetoothErrorEvent(object sender, ReceivedBluetoothError e);


        event EventHandler<ReceivedCalibrationResultEvent> OnReceivedCalibrationResult;

        void ReceivedCalibrationResultEvent(object sender, ReceivedCalibrationResultEvent e);
    }
}
