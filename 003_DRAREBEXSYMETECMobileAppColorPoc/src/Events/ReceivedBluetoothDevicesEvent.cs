/*
 * Event arguments carrying a list of received Bluetooth devices through the public _devices
 * property, stored as passed.
 */
using System;
using System.Collections.Generic;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events
{
    public class ReceivedBluetoothDevicesEvent : EventArgs
    {
        public List<BluetoothDevice> _devices { get; set; }

        public ReceivedBluetoothDevicesEvent(List<BluetoothDevice> devices)
        {
            _devices = devices;
        }
    }
}
