/*
 * Pairs an illuminant-and-observer choice with the reference white XYZ for it. The constructor
 * picks one of eight fixed white points through a chain of private loaders, each of which replaces
 * the XYZ property.
 */
using System;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants;

namespace DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes
{
    [Serializable]
    public class IdealWhite
    {
        #region Class-scope Declaration
        private XYZ _IdealWhite = new XYZ();
        /// <summary>
        /// Only this default for the illuminant applies if an object is created without the
        /// constructor, for example when deserializing.
        /// </summary>
        private ColorMathConstants.IlluminantAndObserver _IlluminantAndObserver = ColorMathConstants.IlluminantAndObserver.D65_2Degrees;
        #endregion
        public XYZ XYZ
        {
            get { return _IdealWhite; }
            set { _IdealWhite = value; }
        }
        public ColorMathConstants.IlluminantAndObserver IlluminantAndObserver
        {
            get { return _IlluminantAndObserver; }
            // Changing the illuminant here does not reload XYZ, so the two can stop matching.
            set
            {
                _IlluminantAndObserver = value;
            }
        }
        #region Constructors
        /// <summary>
        /// A value that matches no branch, such as 0, keeps the field initializer's XYZ of (0, 0,
        /// 0) while the illuminant field still holds that value.
        /// </summary>
        public IdealWhite(ColorMathConstants.IlluminantAndObserver illuminantAndObserver)
        {
            _IlluminantAndObserver = illuminantAndObserver;

            if (_IlluminantAndObserver == ColorMathConstants.IlluminantAndObserver.A_2Degrees) LoadA_2DegreeValues();
            if (_IlluminantAndObserver == ColorMathConstants.IlluminantAndObserver.D65_2Degrees) LoadD65_2DegreeValues();
            if (_IlluminantAndObserver == ColorMathConstants.IlluminantAndObserver.A_10Degrees) LoadA_10DegreeValues();
            if (_IlluminantAndObserver == ColorMathConstants.IlluminantAndObserver.D65_10Degrees) LoadD65_10DegreeValues();
            if (_IlluminantAndObserver == ColorMathConstants.IlluminantAndObserver.F_10Degrees) LoadF_10DegreeValues();
            if (_IlluminantAndObserver == ColorMathConstants.IlluminantAndObserver.F_2Degrees) LoadF_2DegreeValues();
            if (_IlluminantAndObserver == ColorMathConstants.IlluminantAndObserver.D50_10Degrees) LoadD50_10DegreeValues();
            if (_IlluminantAndObserver == ColorMathConstants.IlluminantAndObserver.D50_2Degrees) LoadD50_2DegreeValues();
        }
        #endregion

        #region Private scope methods

        /// <summary>
        /// Every white point is scaled so that Y is 100, e.g. illuminant A at 2 degrees has X =
        /// 109.85 and Z = 35.585.
        /// </summary>
        private void LoadA_2DegreeValues()
        {
            this.XYZ = new XYZ(109.85, 100, 35.585);
        }

        private void LoadD65_2DegreeValues()
        {
            this.XYZ = new XYZ(95.047, 100, 108.883);
        }

        private void LoadA_10DegreeValues()
        {
            this.XYZ = new XYZ(111.061, 100, 35.205);
        }

        private void LoadD65_10DegreeValues()
        {
            this.XYZ = new XYZ(94.781, 100, 107.352);
        }

        private void LoadF_10DegreeValues()
        {
            this.XYZ = new XYZ(102.792, 100, 56.726);
        }

        private void LoadD50_10DegreeValues()
        {
            this.XYZ = new XYZ(96.72, 100, 81.427);
        }

        private void LoadD50_2DegreeValues()
        {
            this.XYZ = new XYZ(96.422, 100, 82.521);
        }

        private void LoadF_2DegreeValues()
        {
            this.XYZ = new XYZ(99.187, 100, 67.395);
        }

        #endregion
    }
}
