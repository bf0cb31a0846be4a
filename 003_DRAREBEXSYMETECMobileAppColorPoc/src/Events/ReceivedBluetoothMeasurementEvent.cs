/*
 * Event arguments carrying one device reading as three doubles, L, A and B, plus its reading type,
 * which is Normal unless the sender passes another.
 */
using System;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events
{
    public class ReceivedBluetoothMeasurementEvent : EventArgs
    {
        public double L { get; set; }
        public double A { get; set; }
        public double B { get; set; }
        public DeviceReadingType DeviceReadingType { get; set; }

        public ReceivedBluetoothMeasurementEvent(double l, double a, double b,
            DeviceReadingType deviceReadingType = DeviceReadingType.Normal)
        {
            L = l;
            A = a;
            B = b;
            DeviceReadingType = deviceReadingType;
        }
    }
}
