/*
 * Holds a color as L, a and b, and can build one from XYZ under a chosen illuminant and observer.
 * Chroma and hue are derived from a and b through the shared helper on each read, so they track
 * later changes to those two fields. None of the values are clamped.
 */
using System;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;

namespace DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes
{
    [Serializable]
    public class LAB
    {
        public double L
        {
            get { return _L; }
            set { _L = value; }
        }
        public double A
        {
            get { return _A; }
            set { _A = value; }
        }
        public double B
        {
            get { return _B; }
            set { _B = value; }
        }
        public double Chroma
        {
            get
            {
                return ColorMathHelpers.Chroma(this._A, this._B);
            }
        }
        public double Hue
        {
            get
            {
                return ColorMathHelpers.Hue(this._A, this._B);
            }
        }

        private double _L = 0;
        private double _A = 0;
        private double _B = 0;

        /// <summary>
        /// The illuminant is passed on so the conversion can use that white point; the result's
        /// fields are copied straight across.
        /// </summary>
        public LAB(XYZ xyz, ColorMathConstants.IlluminantAndObserver illuminantAndObserver)
        {
            LAB newLAB = ColorMathHelpers.XYZtoLAB(xyz, illuminantAndObserver);
            _L = newLAB.L;
            _A = newLAB.A;
            _B = newLAB.B;
        }

        public LAB(double l, double a, double b)
        {
            _L = l;
            _A = a;
            _B = b;
        }

        public LAB()
        {
            _L = 0;
            _A = 0;
            _B = 0;
        }

        /// <summary>
        /// Each number uses double.ToString() under the current culture, e.g. L=50.5,A=-3,B=12
        /// where the culture uses a decimal point.
        /// </summary>
        public string GetLABasString()
        {
            string myLABstring = string.Empty;
            myLABstring = string.Format("L={0},A={1},B={2}", _L.ToString(), _A.ToString(), _B.ToString());
            return myLABstring;
        }
    }
}
