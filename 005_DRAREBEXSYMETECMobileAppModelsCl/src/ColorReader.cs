/*
 * Describes a measuring device and the colors it reports as L, a and b values. Chroma and hue are
 * derived from a and b through the ColorIT helpers.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class ColorReader
    {
        public int DeviceID { get; set; }
        public string Device { get; set; }
        public DrarebexList<ColorReaderColor> Colors { get; set; }
    }

    public class ColorReaderColor
    {
        public int ColorID { get; set; }
        public double L { get; set; }
        public double a { get; set; }
        public double b { get; set; }

        /// <summary>
        /// Chroma and Hue are recomputed on every read and are never stored, so they always follow
        /// the current a and b.
        /// </summary>
        public double Chroma {
            get {
                return ColorIT.ColorSpaces.Helpers.ColorMathHelpers.Chroma(a, b);
            }
        }
        public double Hue
        {
            get
            {
                return ColorIT.ColorSpaces.Helpers.ColorMathHelpers.Hue(a, b);
            }
        }
    }
}
