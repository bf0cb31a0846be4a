/*
 * Holds a point on two axes (A and B), a factor and a label, used by the ABExtension distance
 * helpers.
 */
using DRAREBEX.SYMETEC.MobileApp.Models.Extensions;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class AB
    {
        public double A;
        public double B;
        public double LFactor;
        public string Label = string.Empty;
    }
}
