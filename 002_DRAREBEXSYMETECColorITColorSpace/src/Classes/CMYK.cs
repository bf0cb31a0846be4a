/*
 * Holds a CMYK color as four fractions between 0 and 1 and can derive one from an RGB color. The
 * property setters clamp any input into that range, while the RGB constructor writes the fields
 * directly from its own arithmetic.
 */
using System;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants;

namespace DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes
{
    [Serializable]
    public class CMYK
    {
        public double C
        {
            get { return _C; }
            set { _C = value <= 0 ? 0 : value >= 1 ? 1 : value; }
        }
        public double M
        {
            get { return _M; }
            set { _M = value <= 0 ? 0 : value >= 1 ? 1 : value; }
        }
        public double Y
        {
            get { return _Y; }
            set { _Y = value <= 0 ? 0 : value >= 1 ? 1 : value; }
        }
        public double K
        {
            get { return _K; }
            set { _K = value <= 0 ? 0 : value >= 1 ? 1 : value; }
        }

        private double _C = 1;
        private double _M = 1;
        private double _Y = 1;
        private double _K = 1;

        public CMYK(RGB rgb)
        {
            double tC = 1 - rgb.R / 255d;
            double tM = 1 - rgb.G / 255d;
            double tY = 1 - rgb.B / 255d;
            // K is the smallest inverted channel; e.g. RGB (255,0,0) gives tC=0, tM=1, tY=1, so
            // K=0 and then C=0, M=1, Y=1.
            double tK = Math.Min(tC, Math.Min(tM, tY));
            // For pure black 1 - tK is zero, so C, M and Y are set to 0 instead of dividing by
            // zero.
            if (tK == 1)
            {
                _C = 0;
                _M = 0;
                _Y = 0;
            }
            else
            {
                _C = (tC - tK) / (1 - tK);
                _M = (tM - tK) / (1 - tK);
                _Y = (tY - tK) / (1 - tK);
            }
            _K = tK;
        }

        public CMYK()
        {
            _C = 1;
            _M = 1;
            _Y = 1;
            _K = 1;
        }
    }
}
