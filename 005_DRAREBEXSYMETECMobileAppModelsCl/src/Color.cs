/*
 * Models a color whose only stored source is XYZ. RGB and LAB are computed from it on first read
 * and then cached. Setting XYZ clears both caches, so the next read recomputes them from the new
 * value.
 */
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class Color
    {
        public int ColorID { get; set; }
        public string ColorNumber { get; set; }
        public string ColorName { get; set; }
        public int Popularity { get; set; }
        /// <summary>
        /// Reads the RGB property, so this computes and caches RGB if it is not cached yet.
        /// </summary>
        public bool IsDark { 
            get {
                return ColorMathHelpers.IsDark(RGB.R, RGB.G, RGB.B);
            } 
        }
        private RGB _RGB = null;
        private LAB _LAB = null;
        private XYZ _XYZ = null;
        public XYZ XYZ {
            get {
                return _XYZ;
            }
            set {
                _XYZ = value;
                _RGB = null;
                _LAB = null;
            }
        }
        public RGB RGB
        {
            get{
                
                if (_RGB == null)
                {
                    // XYZ must be set before RGB or LAB is read, because a null XYZ throws here.
                    _RGB = ColorMathHelpers.XYZtoRGB(XYZ.X, XYZ.Y, XYZ.Z);
                }
                return _RGB;
            }
        }
        public LAB LAB
        {
            get
            {
                if (_LAB == null)
                {
                    // LAB uses the D65 illuminant with the 2-degree observer. Results depend on
                    // that choice.
                    _LAB = ColorMathHelpers.XYZtoLAB(XYZ, ColorMathConstants.IlluminantAndObserver.D65_2Degrees);
                }
                return _LAB;
            }
        }
    }
}
