/*
 * Holds one color reading: the three values L, A and B, the reading source, when it was taken and
 * the number of the closest matching color. The constructor sets all six properties, and each
 * stays settable afterwards.
 */
using System;
using MvvmHelpers;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class ScannedColor
    {
        public ScannedColor(double l, double a, double b, DeviceReadingType deviceReadingType, DateTime date, string closestMatchNumber)
        {
            L = l;
            A = a;
            B = b;
            DeviceReadingType = deviceReadingType;
            Date = date;
            ClosestMatchColorNumber = closestMatchNumber;
        }

        public double L { get; set; }

        public double A { get; set; }

        public double B { get; set; }

        public DeviceReadingType DeviceReadingType { get; set; }

        public DateTime Date { get; set; }

        public string ClosestMatchColorNumber { get; set; }
    }
}
