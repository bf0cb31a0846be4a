/*
 * Holds target hue, lightness and chroma deltas, a position and a use flag.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class ColorDirection
    {
        public double TargetDeltaH;
        public double TargetDeltaL;
        public double TargetDeltaC;
        public int Position;
        public bool UseColor;
    }
}
