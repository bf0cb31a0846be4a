/*
 * Treats two colors as equal when their names and all three XYZ values match, as used by Distinct
 * and similar calls. ColorID and ColorNumber are ignored.
 */
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class DistinctColorComparer : IEqualityComparer<Color>
    {
        public bool Equals(Color x, Color y)
        {
            // ColorName and XYZ must both be set, because a null value throws here and in
            // GetHashCode.
            return x.ColorName == y.ColorName && x.XYZ.X == y.XYZ.X && x.XYZ.Y == y.XYZ.Y && x.XYZ.Z == y.XYZ.Z;
        }

        public int GetHashCode(Color obj)
        {
            return obj.ColorName.GetHashCode() ^ obj.XYZ.X.GetHashCode() ^ obj.XYZ.Y.GetHashCode() ^ obj.XYZ.Z.GetHashCode();
        }
    }
    
}
