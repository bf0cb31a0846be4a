/*
 * Shared constants for color math: wavelength bounds, illuminant and observer choices, and
 * sampling steps.
 */
namespace DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants
{
    public static class ColorMathConstants
    {
        public const int MinWaveLength = 400;
        public const int MaxWaveLength = 700;

        /// <summary>
        /// Later members number on implicitly, so A_10Degrees is 2 and D50_2Degrees is 8.
        /// </summary>
        public enum IlluminantAndObserver
        {
            //Start at 1.  0 is Invalid or Undefined.
            A_2Degrees = 1
            , A_10Degrees
            , D65_2Degrees
            , D65_10Degrees
            , F_10Degrees
            , F_2Degrees
            , D50_10Degrees
            , D50_2Degrees
        }

        /// <summary>
        /// Each member's numeric value equals its step in nanometres.
        /// </summary>
        public enum WaveLengthIncrement
        {
            nm10 = 10,
            nm20 = 20
        }
    }
}
