/*
 * Adds plane geometry to AB points: the straight distance between two points, the distance from a
 * point to a segment, and moving a point away from itself at an angle.
 */
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System;
using System.Linq;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Extensions
{
    public static class ABExtension
    {
        public static double DistanceTo(this AB from, AB to)
        {
            return Math.Sqrt(Math.Pow(from.A - to.A, 2) + Math.Pow(from.B - to.B, 2));
        }
        public static double DistanceTo(this AB point, AB lineStart, AB lineEnd)
        {
            // t is where the point projects onto the segment, as a fraction of its length. If both
            // ends coincide, t is 0/0 = NaN, the range test fails, and the code falls back to the
            // endpoint distance.
            var t = ((lineEnd.A - lineStart.A) * (point.A - lineStart.A) + (lineEnd.B - lineStart.B) * (point.B - lineStart.B)) / Math.Pow(lineStart.DistanceTo(lineEnd), 2);
            // This is the signed perpendicular distance, from the cross product divided by the
            // segment length. For segment (0,0)-(10,0) and point (5,3) it is 30/10 = 3.
            var distanceToLine = ((lineEnd.A - lineStart.A) * (point.B - lineStart.B) - (lineEnd.B - lineStart.B) * (point.A - lineStart.A)) / lineStart.DistanceTo(lineEnd);
            // In the example t = 50/100 = 0.5, so 3 is returned. For point (12,0), t = 1.2, so the
            // result is min(12, 2) = 2.
            if (t >= 0 && t <= 1)
                return Math.Abs(distanceToLine);
            return Math.Min(point.DistanceTo(lineStart), point.DistanceTo(lineEnd));
        }
        public static AB ShiftPoint(this AB ab, double degrees, double percentShift){
            var shiftedAB = new AB();
            // The shift radius is percentShift percent of the point's distance from the origin.
            // For (3,4) and 10, the scaled point is (3.3, 4.4) and the distance is 0.5.
            shiftedAB.A = ab.A * (1 + percentShift / 100);
            shiftedAB.B = ab.B * (1 + percentShift / 100);
            double distance = ab.DistanceTo(shiftedAB);
            double radians = Math.PI * degrees / 180.0;

            // The result lies that radius away from the original point, at the given angle from
            // the A axis. With 90 degrees the example gives about (3, 4.5).
            shiftedAB.A = distance * Math.Cos(radians) + ab.A;
            shiftedAB.B = distance * Math.Sin(radians) + ab.B;
            return shiftedAB;
        }
    }
}
