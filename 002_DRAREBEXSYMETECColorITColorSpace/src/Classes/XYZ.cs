/*
 * Holds an XYZ color triple without clamping, on whatever scale the caller uses, such as Y = 100
 * for the white points elsewhere.
 */
using System;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants;

namespace DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes
{
    [Serializable]
    public class XYZ
    {
        public double X
        {
            get { return _X; }
            set { _X = value; }
        }
        public double Y
        {
            get { return _Y; }
            set { _Y = value; }
        }
        public double Z
        {
            get { return _Z; }
            set { _Z = value; }
        }

        private double _X = 0;
        private double _Y = 0;
        private double _Z = 0;

        public XYZ(double x, double y, double z)
        {
            _X = x;
            _Y = y;
            _Z = z;
        }

        public XYZ()
        {
            _X = 0;
            _Y = 0;
            _Z = 0;
        }
    }
}
