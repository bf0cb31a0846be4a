/*
 * Holds an 8-bit-per-channel RGB color and converts it to and from XYZ, a packed integer and a hex
 * string. The setters clamp to 0..255, while the three-integer constructor writes fields directly.
 */
using System;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;

namespace DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes
{
    [Serializable]
    public class RGB
    {
        public int R
        {
            get { return _R; }
            set { _R = value <= 0 ? 0 : value >= 255 ? 255 : value; }
        }

        public int G
        {
            get { return _G; }
            set { _G = value <= 0 ? 0 : value >= 255 ? 255 : value; }
        }

        public int B
        {
            get { return _B; }
            set { _B = value <= 0 ? 0 : value >= 255 ? 255 : value; }
        }

        public bool IsDark
        {
            get
            {
                return ColorMathHelpers.IsDark(this._R, this._G, this._B);
            }
        }

        /// <summary>
        /// Fields default to white, matching the parameterless constructor.
        /// </summary>
        private int _R = 255;

        private int _G = 255;

        private int _B = 255;

        /// <summary>
        /// Copying through the setters clamps the helper's channels into 0..255.
        /// </summary>
        public RGB(XYZ xyz)
        {
            RGB newRGB = ColorMathHelpers.XYZtoRGB(xyz.X, xyz.Y, xyz.Z);
            R = newRGB.R;
            G = newRGB.G;
            B = newRGB.B;
        }

        public RGB(int r, int g, int b)
        {
            _R = r;
            _G = g;
            _B = b;
        }

        /// <summary>
        /// Unpacks 0xRRGGBB and ignores the top byte; e.g. 0x336699 gives R=51, G=102, B=153.
        /// </summary>
        public RGB(int value)
        {
            _R = (value >> 16) & 0xFF;
            _G = (value >> 8) & 0xFF;
            _B = value & 0xFF;
        }

        public RGB()
        {
            _R = 255;
            _G = 255;
            _B = 255;
        }

        public string ToHex()
        {
            return ColorMathHelpers.RGBToHex(this.R, this.G, this.B);
        }

        public XYZ ToXYZ()
        {
            return ColorMathHelpers.RGBtoXYZ(this.R, this.G, this.B);
        }

        /// <summary>
        /// Inverse of the int constructor: (51, 102, 153) packs to 0x336699 = 3368601.
        /// </summary>
        public int ToInt()
        {
            return ((_R << 16) | (_G << 8) | _B);
        }
    }
}
