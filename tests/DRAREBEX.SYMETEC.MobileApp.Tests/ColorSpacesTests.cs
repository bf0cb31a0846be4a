/*
 * Checks the colour maths of ColorMathHelpers against fixed reference numbers: sRGB to XYZ to
 * CIELAB, the CIEDE2000 difference and the CMC(l:c) difference. Each theory row is one case. The
 * precision argument of Assert.Equal rounds both values to that many decimals before comparing, so
 * the tolerance differs per quantity.
 */
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class ColorSpacesTests
    {
        /// <summary>
        /// sRGB primaries and white through XYZ (0..100) to CIELAB under D65 2°, published values.
        /// </summary>
        [Theory]
        [InlineData(255.0, 0.0, 0.0, 41.2456, 21.2673, 1.9334, 53.2408, 80.0925, 67.2032)]
        [InlineData(0.0, 255.0, 0.0, 35.7576, 71.5152, 11.9192, 87.7347, -86.1827, 83.1793)]
        [InlineData(0.0, 0.0, 255.0, 18.0437, 7.2175, 95.0304, 32.2970, 79.1875, -107.8602)]
        [InlineData(255.0, 255.0, 255.0, 95.0470, 100.0, 108.8830, 100.0, 0.0, 0.0)]
        public void SrgbToXyzToLab_MatchesPublishedValues(double r, double g, double b, double x, double y, double z, double l, double a, double bb)
        {
            // Channels go in on the 0..255 scale and XYZ comes out on the 0..100 scale, so white
            // gives Y = 100.
            var xyz = ColorMathHelpers.RGBtoXYZ(r, g, b);
            // At precision 3, 41.2456 and 41.2459 both round to 41.246 and pass. A result of
            // 41.2449 rounds to 41.245 and fails.
            Assert.Equal(x, xyz.X, 3);
            Assert.Equal(y, xyz.Y, 3);
            Assert.Equal(z, xyz.Z, 3);

            // White's XYZ equals the D65 2° reference white, so its row expects L = 100 and a = b
            // = 0.
            var lab = ColorMathHelpers.XYZtoLAB(xyz, ColorMathConstants.IlluminantAndObserver.D65_2Degrees);
            Assert.Equal(l, lab.L, 2);
            Assert.Equal(a, lab.A, 2);
            Assert.Equal(bb, lab.B, 2);
        }

        /// <summary>
        /// The 34 CIEDE2000 test pairs of Sharma, Wu and Dalal (2005).
        /// </summary>
        [Theory]
        [InlineData(50.0, 2.6772, -79.7751, 50.0, 0.0, -82.7485, 2.0425)]
        [InlineData(50.0, 3.1571, -77.2803, 50.0, 0.0, -82.7485, 2.8615)]
        [InlineData(50.0, 2.8361, -74.0200, 50.0, 0.0, -82.7485, 3.4412)]
        [InlineData(50.0, -1.3802, -84.2814, 50.0, 0.0, -82.7485, 1.0)]
        [InlineData(50.0, -1.1848, -84.8006, 50.0, 0.0, -82.7485, 1.0)]
        [InlineData(50.0, -0.9009, -85.5211, 50.0, 0.0, -82.7485, 1.0)]
        [InlineData(50.0, 0.0, 0.0, 50.0, -1.0, 2.0, 2.3669)]
        [InlineData(50.0, -1.0, 2.0, 50.0, 0.0, 0.0, 2.3669)]
        [InlineData(50.0, 2.4900, -0.0010, 50.0, -2.4900, 0.0009, 7.1792)]
        [InlineData(50.0, 2.4900, -0.0010, 50.0, -2.4900, 0.0010, 7.1792)]
        [InlineData(50.0, 2.4900, -0.0010, 50.0, -2.4900, 0.0011, 7.2195)]
        [InlineData(50.0, 2.4900, -0.0010, 50.0, -2.4900, 0.0012, 7.2195)]
        [InlineData(50.0, -0.0010, 2.4900, 50.0, 0.0009, -2.4900, 4.8045)]
        [InlineData(50.0, -0.0010, 2.4900, 50.0, 0.0010, -2.4900, 4.8045)]
        [InlineData(50.0, -0.0010, 2.4900, 50.0, 0.0011, -2.4900, 4.7461)]
        [InlineData(50.0, 2.5000, 0.0, 50.0, 0.0, -2.5000, 4.3065)]
        [InlineData(50.0, 2.5000, 0.0, 73.0, 25.0, -18.0, 27.1492)]
        [InlineData(50.0, 2.5000, 0.0, 61.0, -5.0, 29.0, 22.8977)]
        [InlineData(50.0, 2.5000, 0.0, 56.0, -27.0, -3.0, 31.9030)]
        [InlineData(50.0, 2.5000, 0.0, 58.0, 24.0, 15.0, 19.4535)]
        [InlineData(50.0, 2.5000, 0.0, 50.0, 3.1736, 0.5854, 1.0)]
        [InlineData(50.0, 2.5000, 0.0, 50.0, 3.2972, 0.0, 1.0)]
        [InlineData(50.0, 2.5000, 0.0, 50.0, 1.8634, 0.5757, 1.0)]
        [InlineData(50.0, 2.5000, 0.0, 50.0, 3.2592, 0.3350, 1.0)]
        [InlineData(60.2574, -34.0099, 36.2677, 60.4626, -34.1751, 39.4387, 1.2644)]
        [InlineData(63.0109, -31.0961, -5.8663, 62.8187, -29.7946, -4.0864, 1.2630)]
        [InlineData(61.2901, 3.7196, -5.3901, 61.4292, 2.2480, -4.9620, 1.8731)]
        [InlineData(35.0831, -44.1164, 3.7933, 35.0232, -40.0716, 1.5901, 1.8645)]
        [InlineData(22.7233, 20.0904, -46.6940, 23.0331, 14.9730, -42.5619, 2.0373)]
        [InlineData(36.4612, 47.8580, 18.3852, 36.2715, 50.5065, 21.2231, 1.4146)]
        [InlineData(90.8027, -2.0831, 1.4410, 91.1528, -1.6435, 0.0447, 1.4441)]
        [InlineData(90.9257, -0.5406, -0.9208, 88.6381, -0.8985, -0.7239, 1.5381)]
        [InlineData(6.7747, -0.2908, -2.4247, 5.8714, -0.0985, -2.2286, 0.6377)]
        [InlineData(2.0776, 0.0795, -1.1350, 0.9033, -0.0636, -0.5514, 0.9082)]
        public void Cie2000_MatchesSharmaWuDalalPairs(double l1, double a1, double b1, double l2, double a2, double b2, double expected)
        {
            // The same pair given in both orders (rows seven and eight) must give 2.3669 both
            // times. Rows whose b differs by 0.0001 near hue 180° give 7.1792 or 7.2195, so the
            // hue-averaging cases on each side are covered.
            var difference = ColorMathHelpers.CalculateCIE2000Deltas(new LAB(l1, a1, b1), new LAB(l2, a2, b2));
            // Four decimals: 2.04249 rounds to 2.0425 and passes, while 2.04244 rounds to 2.0424
            // and fails.
            Assert.Equal(expected, difference.DeltaE, 4);
        }

        /// <summary>
        /// CMC(l:c) worked from the formula, standard hue outside and inside 164..345°.
        /// </summary>
        [Theory]
        [InlineData(50.0, 30.0, 20.0, 52.0, 28.0, 25.0, 2.0, 1.0, 4.7908)]
        [InlineData(50.0, 30.0, 20.0, 52.0, 28.0, 25.0, 1.0, 1.0, 5.0483)]
        [InlineData(40.0, -20.0, -30.0, 42.0, -22.0, -26.0, 2.0, 1.0, 2.9315)]
        public void Cmc_MatchesFormula(double l1, double a1, double b1, double l2, double a2, double b2, double l, double c, double expected)
        {
            // The first two rows differ only in the lightness weight l. Raising l from 1 to 2
            // divides the lightness difference more and lowers ΔE from 5.0483 to 4.7908. The first
            // sample's hue is atan2(20, 30) ≈ 33.7°, outside 164..345°, and the third's is
            // atan2(−30, −20) ≈ 236.3°, inside.
            var difference = ColorMathHelpers.CalculateCMCDeltas(new LAB(l1, a1, b1), new LAB(l2, a2, b2), l, c);
            // CMC is checked to three decimals, one fewer than CIEDE2000.
            Assert.Equal(expected, difference.DeltaE, 3);
        }
    }
}
