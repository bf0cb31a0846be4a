/*
 * Holds a color as hue in degrees plus saturation and value as fractions, and can build one from
 * RGB through the shared helper.
 */
using System;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;

namespace DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes
{
    [Serializable]
    public class HSV
    {
        public double H
        {
            get { return _H; }
            // Hue is clamped to 0..360 inclusive rather than wrapped, so -10 becomes 0.
            set { _H = value <= 0 ? 0 : value >= 360 ? 360 : value; }
        }
        public double S
        {
            get { return _S; }
            set { _S = value <= 0 ? 0 : value >= 1 ? 1 : value; }
        }
        public double V
        {
            get { return _V; }
            set { _V = value <= 0 ? 0 : value >= 1 ? 1 : value; }
        }

        private double _H = 0;
        private double _S = 0;
        private double _V = 0;

        /// <summary>
        /// Copying through the properties clamps the helper's result into range.
        /// </summary>
        public HSV(RGB rgb)
        {
            HSV newHsv = ColorMathHelpers.RGBtoHSV(rgb);
            this.H = newHsv.H;
            this.S = newHsv.S;
            this.V = newHsv.V;
        }

        /// <summary>
        /// Writes fields directly, so out-of-range arguments stay until a setter is used.
        /// </summary>
        public HSV(double h, double s, double v)
        {
            _H = h;
            _S = s;
            _V = v;
        }

        public HSV()
        {
            _H = 0;
            _S = 0;
            _V = 0;
        }
    }
}
