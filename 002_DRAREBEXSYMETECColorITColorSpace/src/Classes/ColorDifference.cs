/*
 * Holds the differences between a standard and a trial LAB color, each taken as trial minus
 * standard. The two-argument constructor fills lightness, a, b, chroma and hue differences, and
 * the parameterless one leaves every value at 0.
 */
using System;

namespace DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes
{
    [Serializable]
    public class ColorDifference
    {
        #region Class-scope Declarations
        private double _DeltaL = 0;
        private double _DeltaA = 0;
        private double _DeltaB = 0;
        private double _DeltaC = 0;
        private double _DeltaH = 0;
        private double _DeltaE = 0;
        #endregion

        public ColorDifference()
        {
        }

        public ColorDifference(LAB standardLab, LAB trialLab)
        {
            //General color difference equation defined by http://www.color.org/chardata/drrfaq8.xalter#dr78 
            //average color
            double avgColor = Math.Sqrt(0.5 * (standardLab.Chroma * trialLab.Chroma + (standardLab.A * trialLab.A) + (standardLab.B * trialLab.B)));
            //delta color
            DeltaL = trialLab.L - standardLab.L;
            DeltaA = trialLab.A - standardLab.A;
            DeltaB = trialLab.B - standardLab.B;
            DeltaC = trialLab.Chroma - standardLab.Chroma;
            // Hue difference is the signed cross product of the two (a, b) pairs over avgColor;
            // e.g. standard (a=10,b=0) and trial (a=0,b=10), taking each chroma as 10, give
            // avgColor = sqrt(50) ≈ 7.07 and DeltaH = 100 / 7.07 ≈ 14.14. A zero avgColor, as when
            // one chroma is 0, yields 0 instead of dividing by zero.
            DeltaH = avgColor != 0 ? ((standardLab.A * trialLab.B) - (trialLab.A * standardLab.B)) / avgColor : 0;
        }
        #region Class-level Properties
        public double DeltaL
        {
            get { return _DeltaL; }
            set { _DeltaL = value; }
        }
        public double DeltaA
        {
            get { return _DeltaA; }
            set { _DeltaA = value; }
        }
        public double DeltaB
        {
            get { return _DeltaB; }
            set { _DeltaB = value; }
        }
        public double DeltaC
        {
            get { return _DeltaC; }
            set { _DeltaC = value; }
        }
        public double DeltaH
        {
            get { return _DeltaH; }
            set { _DeltaH = value; }
        }
        public double DeltaE
        {
            get { return _DeltaE; }
            set { _DeltaE = value; }
        }

        #endregion
    }
}
