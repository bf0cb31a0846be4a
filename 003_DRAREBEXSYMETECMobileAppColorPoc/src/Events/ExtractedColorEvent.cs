/*
 * Message object carrying a colour as three doubles, R, G and B, which the constructor sets
 * together.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events
{
    public class ExtractedColorEvent
    {
        public double R { get; set; }
        public double G { get; set; }
        public double B { get; set; }

        public ExtractedColorEvent(double r, double g, double b)
        {
            R = r;
            G = g;
            B = b;
        }
    }
}
