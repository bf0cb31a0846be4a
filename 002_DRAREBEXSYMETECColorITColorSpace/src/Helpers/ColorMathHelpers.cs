/*
 * Static colour-math helpers that turn spectral reflectance into XYZ, convert between XYZ, CIELAB,
 * sRGB, hex strings and HSV, and score colour differences. Reflectance dictionaries are weighted
 * with tables from ASTMValues to give XYZ. XYZ and LAB are converted relative to an IdealWhite
 * chosen by the same illuminant-and-observer value, so both directions must use the same one. LAB
 * pairs feed the CIE1976, CMC and CIE2000 difference methods, and CalculateMetamerism chains all
 * of these steps. No state is shared between calls; the difference and metamerism methods return
 * null instead of throwing.
 */
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants;
using System;
using System.Collections.Generic;
using System.Linq;
using static DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants.ColorMathConstants;

namespace DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers
{
    /// <summary>
    /// Has no fields, so each result depends only on the arguments and on the tables the called
    /// constructors supply.
    /// </summary>
    public static class ColorMathHelpers
    {
        /// <summary>
        /// Converts linear-light Value to sRGB
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Double GammaTransform(Double value)
        {
            // Piecewise sRGB encoding: a linear segment near black, a power curve above it.
            // Example: 0.5 gives 1.055·0.5^(1/2.4) − 0.055 ≈ 0.735. Negative input takes the
            // linear branch and stays negative; XYZtoRGB clamps it later.
            if (value <= 0.0031308)
            {
                return 12.92 * value;
            }
            else
            {
                return 1.055 * Math.Pow(value, (1 / 2.4)) - 0.055;
            }
        }
        /// <summary>
        /// Converts sRGB to linear-light Value
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        public static Double GammaTransformInverse(Double value)
        {
            // Inverse of GammaTransform, switching at the encoded breakpoint 0.04045. Example: 0.5
            // gives ((0.5 + 0.055) / 1.055)^2.4 ≈ 0.214.
            if (value <= 0.04045)
            {
                return (value / 12.92);
            }
            else
            {
                return Math.Pow(((value + 0.055) / 1.055), 2.4);
            }
        }
        /// <summary>
        /// Converts the collection of ReflectancePerWaveLengths to XYZ color space
        /// </summary>
        /// <param name="waveLengthReflectances"></param>
        /// <param name="illuminantAndObserver"></param>
        /// <param name="waveLengthIncrement"></param>
        /// <returns></returns>
        public static XYZ ReflectanceToXYZ(Dictionary<Int32, Double> waveLengthReflectances, ColorMathConstants.IlluminantAndObserver illuminantAndObserver, WaveLengthIncrement waveLengthIncrement)
        {
            // Builds the weighted sum Σ reflectance(λ)·table(λ) for each of X, Y and Z. The table
            // for the chosen illuminant, observer and increment is loaded once per call. An empty
            // dictionary adds nothing, so the freshly constructed XYZ is returned unchanged.
            XYZ sourceXYZ = new XYZ();
            ASTMValues astm = new ASTMValues(illuminantAndObserver, waveLengthIncrement);
            Double reflectanceValue = 0;
            XYZ astmXYZ = null;

            // Only wavelengths present as keys contribute. Key order does not matter because the
            // result is a plain sum.
            foreach (Int32 waveLength in waveLengthReflectances.Keys)
            {
                reflectanceValue = waveLengthReflectances[waveLength];
                astmXYZ = astm.GetXYZ(waveLength);

                sourceXYZ.X += (reflectanceValue * astmXYZ.X);
                sourceXYZ.Y += (reflectanceValue * astmXYZ.Y);
                sourceXYZ.Z += (reflectanceValue * astmXYZ.Z);
            }
            return sourceXYZ;
        }
        public static XYZ ReflectanceToXYZ(Dictionary<Int32, Double> waveLengthReflectances, ColorMathConstants.IlluminantAndObserver illuminantAndObserver)
        {
            // The increment is inferred only from the entry count, not from the keys: 31 entries
            // use the 10 nm tables and 16 use the 20 nm tables.
            if (waveLengthReflectances != null && waveLengthReflectances.Count > 0)
            {
                if (waveLengthReflectances.Count == 31)
                    return ReflectanceToXYZ(waveLengthReflectances, illuminantAndObserver, WaveLengthIncrement.nm10);
                else if (waveLengthReflectances.Count == 16)
                    return ReflectanceToXYZ(waveLengthReflectances, illuminantAndObserver, WaveLengthIncrement.nm20);
            }
            // Null, empty, or any other count yields null. Callers such as CalculateMetamerism
            // then fail on the null and fall into their catch blocks.
            return null;
        }
        /// <summary>
        /// Converts the collection of ReflectancePerWaveLengths to X
        /// </summary>
        /// <param name="waveLengthReflectances"></param>
        /// <param name="illuminantAndObserver"></param>
        /// <param name="waveLengthIncrement"></param>
        /// <returns></returns>
        public static Double ReflectanceToX(Dictionary<Int32, Double> waveLengthReflectances, ColorMathConstants.IlluminantAndObserver illuminantAndObserver, WaveLengthIncrement waveLengthIncrement)
        {
            // Same weighted sum as ReflectanceToXYZ, restricted to one component. Calling X, Y and
            // Z separately loads the table three times, where ReflectanceToXYZ loads it once.
            Double value = 0;
            ASTMValues astm = new ASTMValues(illuminantAndObserver, waveLengthIncrement);
            XYZ astmXYZ = null;

            foreach (Int32 waveLength in waveLengthReflectances.Keys)
            {
                astmXYZ = astm.GetXYZ(waveLength);
                value += (waveLengthReflectances[waveLength] * astmXYZ.X);
            }
            return value;
        }
        /// <summary>
        /// Converts the collection of ReflectancePerWaveLengths to Y
        /// </summary>
        /// <param name="waveLengthReflectances"></param>
        /// <param name="illuminantAndObserver"></param>
        /// <param name="waveLengthIncrement"></param>
        /// <returns></returns>
        public static Double ReflectanceToY(Dictionary<Int32, Double> waveLengthReflectances, ColorMathConstants.IlluminantAndObserver illuminantAndObserver, WaveLengthIncrement waveLengthIncrement)
        {
            Double value = 0;
            ASTMValues astm = new ASTMValues(illuminantAndObserver, waveLengthIncrement);
            XYZ astmXYZ = null;

            foreach (Int32 waveLength in waveLengthReflectances.Keys)
            {
                astmXYZ = astm.GetXYZ(waveLength);
                value += (waveLengthReflectances[waveLength] * astmXYZ.Y);
            }
            return value;
        }
        /// <summary>
        /// Converts the collection of ReflectancePerWaveLengths to Z
        /// </summary>
        /// <param name="waveLengthReflectances"></param>
        /// <param name="illuminantAndObserver"></param>
        /// <param name="waveLengthIncrement"></param>
        /// <returns></returns>
        public static Double ReflectanceToZ(Dictionary<Int32, Double> waveLengthReflectances, ColorMathConstants.IlluminantAndObserver illuminantAndObserver, WaveLengthIncrement waveLengthIncrement)
        {
            Double value = 0;
            ASTMValues astm = new ASTMValues(illuminantAndObserver, waveLengthIncrement);
            XYZ astmXYZ = null;

            foreach (Int32 waveLength in waveLengthReflectances.Keys)
            {
                astmXYZ = astm.GetXYZ(waveLength);
                value += (waveLengthReflectances[waveLength] * astmXYZ.Z);
            }
            return value;
        }
        /// <summary>
        /// Converts the RGB value to XYZ color space
        /// </summary>
        /// <param name="r"></param>
        /// <param name="g"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static XYZ RGBtoXYZ(Double r, Double g, Double b)
        {
            // Inputs are 0–255 channel values. They are normalised to 0–1, linearised, and scaled
            // to 0–100, so the XYZ comes out on a 0–100 scale.
            r = GammaTransformInverse(r / 255) * 100;
            g = GammaTransformInverse(g / 255) * 100;
            b = GammaTransformInverse(b / 255) * 100;

            XYZ xyz = new XYZ();

            // Each row sums to the white point, so white (255,255,255) gives X ≈ 95.047, Y ≈ 100.0
            // and Z ≈ 108.883.
            xyz.X = r * 0.4124564 + g * 0.3575761 + b * 0.1804375;
            xyz.Y = r * 0.2126729 + g * 0.7151522 + b * 0.0721750;
            xyz.Z = r * 0.0193339 + g * 0.1191920 + b * 0.9503041;

            return xyz;
        }

        public static RGB XYZtoRGB(Double x, Double y, Double z)
        {
            // Undoes the 0–100 scale used by RGBtoXYZ. Inputs are expected on that scale.
            x = x / 100;
            y = y / 100;
            z = z / 100;
            // Matrix inverse of the one in RGBtoXYZ. XYZ values outside the sRGB gamut produce
            // linear components below 0 or above 1, which are clamped only after gamma encoding.
            Double red = x * 3.2404542 + y * -1.5371385 + z * -0.4985314;
            Double green = x * -0.9692660 + y * 1.8760108 + z * 0.0415560;
            Double blue = x * 0.0556434 + y * -0.2040259 + z * 1.0572252;

            red = GammaTransform(red);
            green = GammaTransform(green);
            blue = GammaTransform(blue);

            RGB rgb = new RGB();
            // RgbSafeValue turns the 0–1 encoded values into bytes between 0 and 255.
            rgb.R = RgbSafeValue(red);
            rgb.G = RgbSafeValue(green);
            rgb.B = RgbSafeValue(blue);
            return rgb;
        }
        public static int RgbSafeValue(double value)
        {
            // Math.Round with no mode rounds halves to even: 0.5 gives 127.5, which becomes 128.
            // Results outside the range are clamped afterwards: −0.01 gives −3, which becomes 0,
            // and 1.002 gives 256, which becomes 255.
            int val = (int)Math.Round(255 * value, 0);
            if (val < 0)
                return 0;
            else if (val > 255)
                return 255;
            else
                return val;
        }

        public static RGB HexToRGB(string hex)
        {
            RGB rgb = new RGB();
            // Accepts #RRGGBB or a nine-character form with '#'. A null hex throws on StartsWith,
            // and non-hex digits make int.Parse throw a FormatException. Example: "#FF8000" gives
            // 255, 128, 0.
            if (hex.StartsWith("#"))
            {
                if (hex.Length == 7)
                {
                    rgb.R = int.Parse(hex.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
                    rgb.G = int.Parse(hex.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                    rgb.B = int.Parse(hex.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
                }
                else if (hex.Length == 9)
                {
                    // With nine characters, the first pair after '#' is skipped and the last three
                    // pairs become R, G and B.
                    rgb.R = int.Parse(hex.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
                    rgb.G = int.Parse(hex.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
                    rgb.B = int.Parse(hex.Substring(7, 2), System.Globalization.NumberStyles.HexNumber);
                }
            }
            else
            {
                // Without '#', six characters are read directly. With eight characters, the first
                // pair is skipped, as in the nine-character case.
                if (hex.Length == 6)
                {
                    rgb.R = int.Parse(hex.Substring(0, 2), System.Globalization.NumberStyles.HexNumber);
                    rgb.G = int.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                    rgb.B = int.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                }
                else if (hex.Length == 8)
                {
                    rgb.R = int.Parse(hex.Substring(2, 2), System.Globalization.NumberStyles.HexNumber);
                    rgb.G = int.Parse(hex.Substring(4, 2), System.Globalization.NumberStyles.HexNumber);
                    rgb.B = int.Parse(hex.Substring(6, 2), System.Globalization.NumberStyles.HexNumber);
                }
            }
            // Any other length returns the RGB exactly as constructed, with no channel assigned.
            return rgb;
        }
        public static String RGBToHex(int r, int g, int b)
        {
            String hexString = "";

            // "X2" writes uppercase hex, padded to at least two digits: (255,128,0) gives
            // "#FF8000". Values above 255 widen a channel (300 gives "12C"), and negative values
            // give eight digits, which breaks the fixed layout HexToRGB expects.
            hexString = "#" + r.ToString("X2") + g.ToString("X2") + b.ToString("X2");
            return hexString;
        }
        public static Double Brightness(Double r, Double g, Double b)
        {
            // Weighted root-mean-square of the channels. The weights sum to 1, so grey (v,v,v)
            // gives v and white gives 255.
            return Math.Sqrt(Math.Pow(r, 2) * 0.241 + Math.Pow(g, 2) * 0.691 + Math.Pow(b, 2) * 0.068);
        }
        public static Int32 GetAvgRGB(Int32 r, Int32 g, Int32 b)
        {
            // A sum of integers divided by 3 can only end in .0, .333 or .667, so the ToEven
            // midpoint rule never applies. Example: (1,2,2) gives 1.667, which rounds to 2.
            return Convert.ToInt32(Math.Round(((r + g + b) / 3.0), MidpointRounding.ToEven));
        }
        public static Int32 RGBToGrayScale(Double r, Double g, Double b)
        {
            // These weights match the Y row of the RGBtoXYZ matrix, but they are applied to the
            // raw, un-linearised channel values. Halves round to even.
            return (Int32)Math.Round(((0.2126 * r) + (0.7152 * g) + (0.0722 * b)), 0);
        }
        public static Boolean IsDark(String hex)
        {
            RGB rgb = HexToRGB(hex);
            // Dark means Brightness below 130 on the 0–255 scale: grey 128 is dark, grey 130 is
            // not. Hex strings that HexToRGB does not parse into channels are judged on the RGB
            // left as constructed.
            return Brightness(rgb.R, rgb.G, rgb.B) < 130;
        }
        public static Boolean IsDark(Double r, Double g, Double b)
        {
            return Brightness(r, g, b) < 130;
        }
        /// <summary>
        /// Converts Lab to XYZ color space
        /// </summary>
        /// <param name="lab"></param>
        /// <param name="illuminantAndObserver"></param>
        /// <returns></returns>
        public static XYZ LABtoXYZ(LAB lab, ColorMathConstants.IlluminantAndObserver illuminantAndObserver)
        {
            XYZ xyz = new XYZ();

            //Get the "ideal white" of the requested illuminant and observer
            IdealWhite idealWhite = new IdealWhite(illuminantAndObserver);

            // Recovers the f-values from L, a and b. Example: L = 100, a = b = 0 gives X = Y = Z =
            // 1, which cube to 1 and return the ideal white itself.
            Double Y = (lab.L + 16) / 116;
            Double X = lab.A / 500 + Y;
            Double Z = Y - lab.B / 200;

            // Each f-value is cubed when its cube passes the threshold; otherwise the linear
            // inverse is used. 116.0 forces floating division, because the integer expression
            // 16/116 would be 0.
            if (Math.Pow(X, 3) > 0.008856) X = Math.Pow(X, 3);
            else X = (X - 16 / 116.0) / 7.787;
            if (Math.Pow(Y, 3) > 0.008856) Y = Math.Pow(Y, 3);
            else Y = (Y - 16 / 116.0) / 7.787;
            if (Math.Pow(Z, 3) > 0.008856) Z = Math.Pow(Z, 3);
            else Z = (Z - 16 / 116.0) / 7.787;

            //multiply by the ideal white value to incorporate illuminant and observer
            xyz.X = X * idealWhite.XYZ.X;
            xyz.Y = Y * idealWhite.XYZ.Y;
            xyz.Z = Z * idealWhite.XYZ.Z;

            return xyz;
        }
        /// <summary>
        /// Converts XYZ color space to Lab
        /// </summary>
        /// <param name="xyz"></param>
        /// <param name="illuminantAndObserver"></param>
        /// <returns></returns>
        public static LAB XYZtoLAB(XYZ xyz, ColorMathConstants.IlluminantAndObserver illuminantAndObserver)
        {
            LAB lab = new LAB();

            //Get the "ideal white" of the requested illuminant and observer
            IdealWhite idealWhite = new IdealWhite(illuminantAndObserver);

            // Each component is divided by the matching ideal-white component before the
            // cube-root-or-linear mapping, so the input must be on the same scale as
            // IdealWhite.XYZ.
            Double yRatio = (xyz.Y / idealWhite.XYZ.Y);
            Double Y = yRatio > 0.008856 ? Math.Pow(yRatio, (1.0 / 3.0)) : ((7.787 * yRatio) + (16 / 116.0));

            Double xRatio = (xyz.X / idealWhite.XYZ.X);
            Double X = xRatio > 0.008856 ? Math.Pow(xRatio, (1.0 / 3.0)) : ((7.787 * xRatio) + (16 / 116.0));

            Double zRatio = (xyz.Z / idealWhite.XYZ.Z);
            Double Z = zRatio > 0.008856 ? Math.Pow(zRatio, (1.0 / 3.0)) : ((7.787 * zRatio) + (16 / 116.0));

            // Passing the ideal white itself gives ratios of 1, f-values of 1, and so L = 100, a =
            // 0, b = 0.
            lab.L = (116 * Y) - 16;
            lab.A = 500 * (X - Y);
            lab.B = 200 * (Y - Z);

            return lab;
        }
        /// <summary>
        /// Calculates the Chroma
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static Double Chroma(Double a, Double b)
        {
            // Euclidean length of (a, b). Example: a = 3, b = 4 gives 5.
            return Math.Sqrt(Math.Pow(a, 2) + Math.Pow(b, 2));
        }
        /// <summary>
        /// Calculates the Hue
        /// </summary>
        /// <param name="a"></param>
        /// <param name="b"></param>
        /// <returns></returns>
        public static Double Hue(Double a, Double b)
        {
            // Returns the angle of (a, b) in degrees from 0 to under 360. The axes are handled
            // explicitly, so b/a is only evaluated with a non-zero a, and the origin returns 0.
            if (a == 0 && b == 0)
            {
                return 0.0;
            }
            else if (a > 0 && b == 0)
            {
                return 0.0;
            }
            else if (a == 0 && b > 0)
            {
                return 90.0;
            }
            else if (a < 0 && b == 0)
            {
                return 180.0;
            }
            else if (a == 0 && b < 0)
            {
                return 270.0;
            }
            else if (a > 0 && b > 0)
            {
                return Math.Atan((b / a)) * (180.0 / Math.PI);
            }
            else if (a < 0 && b > 0)
            {
                // Example: a = −1, b = 1 gives atan(−1) = −45°, and 180 − 45 = 135°. Quadrant III
                // also adds 180: a = −1, b = −1 gives 225°.
                return 180.0 + Math.Atan((b / a)) * (180.0 / Math.PI);
            }
            else if (a < 0 && b < 0)
            {
                return 180.0 + Math.Atan((b / a)) * (180.0 / Math.PI);
            }
            else if (a > 0 && b < 0)
            {
                // Example: a = 1, b = −1 gives 360 − 45 = 315°.
                return 360.0 + Math.Atan((b / a)) * (180.0 / Math.PI);
            }
            else
            {
                // Reached only when a comparison fails, for example when a or b is NaN.
                return 0.0;
            }
        }
        /// <summary>
        /// Calculates the CIE1976 Deltas
        /// </summary>
        /// <param name="standardLab"></param>
        /// <param name="trialLab"></param>
        /// <returns></returns>
        public static ColorDifference CalculateCIE1976Deltas(LAB standardLab, LAB trialLab)
        {
            try
            {
                // The per-axis deltas are taken from the ColorDifference built from the pair.
                // DeltaE is their Euclidean length, so deltas of 3, 4 and 0 give 5. Any exception
                // returns null, so callers must check for null.
                ColorDifference difference = new ColorDifference(standardLab, trialLab);
                difference.DeltaE = Math.Sqrt(Math.Pow(difference.DeltaL, 2) + Math.Pow(difference.DeltaA, 2) + Math.Pow(difference.DeltaB, 2));
                return difference;
            }
            catch
            {
                return null;
            }
        }

        /// <summary>
        /// Calculates the CMC 2:1 Deltas
        /// </summary>
        /// <param name="standardLab"></param>
        /// <param name="trialLab"></param>
        /// <returns></returns>
        public static ColorDifference CalculateCMCDeltas(LAB standardLab, LAB trialLab, Double l = 2.0, Double c = 1.0)
        {
            try
            {
                ColorDifference difference = new ColorDifference(standardLab, trialLab);

                Double s_w_L = 0;
                Double s_w_C = 0;
                Double s_w_H = 0;

                Double F = 0;
                Double T = 0;
                Double deltaE = 0;

                //Determine the weighting function
                if (standardLab.L < 16)
                {
                    // Below L = 16 the lightness weight is held at 0.511 instead of following the
                    // formula.
                    s_w_L = 0.511;
                }
                else
                {
                    // Example: L = 50 gives 2.0485 / 1.8825 ≈ 1.088.
                    s_w_L = (0.04097 * standardLab.L) / (1 + 0.01765 * standardLab.L);
                }
                // The chroma weight starts at 0.638 for a neutral standard and grows with chroma.
                s_w_C = (0.0638 * standardLab.Chroma) / (1 + 0.0131 * standardLab.Chroma) + 0.638;

                //Determine T
                if (standardLab.Hue >= 164 && standardLab.Hue <= 345)
                {
                    // Hue window 164° to 345°, with both ends inclusive, picks the first T
                    // formula; every other hue uses the second. Both read the standard's hue in
                    // degrees.
                    T = 0.56 + Math.Abs(0.2 * Math.Cos((standardLab.Hue + 168) * (Math.PI / 180)));
                }
                else
                {
                    T = 0.36 + Math.Abs(0.4 * Math.Cos((standardLab.Hue + 35) * (Math.PI / 180)));
                }
                // F runs from 0 (neutral) towards 1 (high chroma). At chroma 0, F = 0, so the hue
                // weight reduces to the chroma weight.
                F = Math.Sqrt((Math.Pow(standardLab.Chroma, 4)) / (Math.Pow(standardLab.Chroma, 4) + 1900));
                // DeltaE divides ΔL by l·SL and ΔC by c·SC, but ΔH by SH alone. The defaults l = 2
                // and c = 1 give the 2:1 variant.
                s_w_H = s_w_C * (F * T + 1 - F);

                //Compute sample color difference
                deltaE = Math.Sqrt(Math.Pow((difference.DeltaL / (l * s_w_L)), 2) + Math.Pow((difference.DeltaC / (c * s_w_C)), 2) + Math.Pow((difference.DeltaH / s_w_H), 2));
                difference.DeltaE = deltaE;
                return difference;
            }
            catch
            {
                // Any exception, for example from constructing the ColorDifference, returns null
                // instead of propagating.
                return null;
            }
        }
        /// <summary>
        /// Calculates the CIE2000 Deltas
        /// </summary>
        /// <param name="standardLab"></param>
        /// <param name="trialLab"></param>
        /// <param name="kl"></param>
        /// <param name="kc"></param>
        /// <param name="kh"></param>
        /// <returns></returns>
        public static ColorDifference CalculateCIE2000Deltas(LAB standardLab, LAB trialLab, Double kl = 1, Double kc = 1, Double kh = 1)
        {
            try
            {
                ColorDifference difference = new ColorDifference(standardLab, trialLab);

                Double L_ = 0;
                Double C_ = 0;
                Double H_ = 0;

                Double G = 0;
                Double T = 0;
                Double SL = 0;
                Double SC = 0;
                Double SH = 0;
                Double RT = 0;
                Double deltaE = 0;

                // New LAB objects are built so that A can be rescaled below without altering the
                // caller's standard and trial values.
                LAB trialLabPrime = new LAB(trialLab.L, trialLab.A, trialLab.B);
                LAB standardLabPrime = new LAB(standardLab.L, standardLab.A, standardLab.B);

                Double deltaCPrime = 0;
                Double deltaHPrime = 0;

                // This mean of the unprimed chromas only feeds G. C_ is reassigned from the primed
                // chromas before the weighting functions use it.
                C_ = (standardLab.Chroma + trialLab.Chroma) / 2;
                L_ = (standardLab.L + trialLab.L) / 2;

                // When the mean chroma is 25, C^7 / (C^7 + 25^7) = 0.5, giving G ≈ 0.146. When it
                // is 0, G = 0.5, so a′ = 1.5·a. Neutral colours get the largest boost to a.
                G = 0.5 * (1 - Math.Sqrt(Math.Pow(C_, 7) / (Math.Pow(C_, 7) + Math.Pow(25, 7))));

                standardLabPrime.A = standardLab.A * (1 + G);
                trialLabPrime.A = trialLab.A * (1 + G);

                H_ = (standardLabPrime.Hue + trialLabPrime.Hue) / 2;
                // Hues more than 180 degrees apart are averaged across 0/360 (rounded, so that
                // exactly opposite hues keep the plain mean despite floating-point noise).
                if (Math.Round(Math.Abs(standardLabPrime.Hue - trialLabPrime.Hue), 9) > 180)
                    H_ += H_ < 180 ? 180 : -180;
                // The primed mean chroma drives SC, SH and RT below.
                C_ = (standardLabPrime.Chroma + trialLabPrime.Chroma) / 2;

                // ΔC′ is computed from a′ and the unscaled b of each colour.
                deltaCPrime = Math.Sqrt(Math.Pow(trialLabPrime.A, 2) + Math.Pow(trialLab.B, 2)) - Math.Sqrt(Math.Pow(standardLabPrime.A, 2) + Math.Pow(standardLab.B, 2));

                // When either colour has zero primed chroma its hue is undefined, so ΔH′ is forced
                // to 0.
                if ((standardLabPrime.A == 0 && standardLabPrime.Chroma == 0 && standardLabPrime.B == 0) || (trialLabPrime.A == 0 && trialLabPrime.Chroma == 0 && trialLabPrime.B == 0))
                {
                    deltaHPrime = 0;
                }
                else
                {
                    // ΔH′ = 2√(C1′C2′)·sin(Δh′/2), with Δh′ taken the short way round the hue circle.
                    Double dhPrime = trialLabPrime.Hue - standardLabPrime.Hue;
                    if (dhPrime > 180) dhPrime -= 360;
                    else if (dhPrime < -180) dhPrime += 360;
                    deltaHPrime = 2 * Math.Sqrt(standardLabPrime.Chroma * trialLabPrime.Chroma) * Math.Sin(dhPrime / 2 * (Math.PI / 180));
                }
                // SL is 1 at L_ = 50 and grows either side of it. Example: L_ = 70 gives 1 + 6 /
                // √420 ≈ 1.293.
                SL = 1 + 0.015 * Math.Pow((L_ - 50), 2) / Math.Sqrt(20 + Math.Pow((L_ - 50), 2));
                SC = 1 + 0.045 * C_;
                T = 1 - 0.17 * Math.Cos((H_ - 30) * (Math.PI / 180)) + 0.24 * Math.Cos(2 * H_ * (Math.PI / 180)) + 0.32 * Math.Cos((3 * H_ + 6) * (Math.PI / 180)) - 0.20 * Math.Cos((4 * H_ - 63) * (Math.PI / 180));
                SH = 1 + 0.015 * C_ * T;

                // RT and theta combine into the rotation term. Theta peaks at 30° when H_ = 275°
                // and falls off quickly away from it.
                RT = 2 * Math.Sqrt((Math.Pow(C_, 7) / (Math.Pow(C_, 7) + Math.Pow(25, 7))));
                Double theta = 30 * Math.Exp(-1 * Math.Pow((H_ - 275) / 25, 2));
                Double RC = -1 * Math.Sin(2 * theta * (Math.PI / 180)) * RT;

                // Besides the weighted squared lightness, chroma and hue terms, RC adds an
                // interaction between the chroma and hue differences. For that reason, ΔE is not a
                // plain Euclidean length.
                deltaE = Math.Sqrt(Math.Pow(difference.DeltaL / (kl * SL), 2) + Math.Pow(deltaCPrime / (kc * SC), 2) + Math.Pow(deltaHPrime / (kh * SH), 2) + RC * ((deltaCPrime / (kc * SC)) * (deltaHPrime / (kh * SH))));

                difference.DeltaE = deltaE;
                return difference;
            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Calculates the Metamerism by comparing the deltaE differences between the two sets of reflectance data
        /// </summary>
        /// <param name="standardReflectances"></param>
        /// <param name="trialReflectances"></param>
        /// <returns></returns>
        public static Double? CalculateMetamerism(Dictionary<Int32, Double> standardReflectances, Dictionary<Int32, Double> trialReflectances)
        {
            try
            {
                // Each reflectance set is converted to LAB under the D65, A and F 10° settings. If
                // either set has an entry count other than 31 or 16, ReflectanceToXYZ returns
                // null, the following XYZtoLAB throws, and the whole method returns null.
                XYZ standardXYZD65 = ReflectanceToXYZ(standardReflectances, ColorMathConstants.IlluminantAndObserver.D65_10Degrees);
                LAB standardLabD65 = XYZtoLAB(standardXYZD65, ColorMathConstants.IlluminantAndObserver.D65_10Degrees);

                XYZ standardXYZA = ReflectanceToXYZ(standardReflectances, ColorMathConstants.IlluminantAndObserver.A_10Degrees);
                LAB standardLabA = XYZtoLAB(standardXYZA, ColorMathConstants.IlluminantAndObserver.A_10Degrees);

                XYZ standardXYZF = ReflectanceToXYZ(standardReflectances, ColorMathConstants.IlluminantAndObserver.F_10Degrees);
                LAB standardLabF = XYZtoLAB(standardXYZF, ColorMathConstants.IlluminantAndObserver.F_10Degrees);

                XYZ trialXYZD65 = ReflectanceToXYZ(trialReflectances, ColorMathConstants.IlluminantAndObserver.D65_10Degrees);
                LAB trialLabD65 = XYZtoLAB(trialXYZD65, ColorMathConstants.IlluminantAndObserver.D65_10Degrees);

                XYZ trialXYZA = ReflectanceToXYZ(trialReflectances, ColorMathConstants.IlluminantAndObserver.A_10Degrees);
                LAB trialLabA = XYZtoLAB(trialXYZA, ColorMathConstants.IlluminantAndObserver.A_10Degrees);

                XYZ trialXYZF = ReflectanceToXYZ(trialReflectances, ColorMathConstants.IlluminantAndObserver.F_10Degrees);
                LAB trialLabF = XYZtoLAB(trialXYZF, ColorMathConstants.IlluminantAndObserver.F_10Degrees);


                //Compare deltas between A and D65
                ColorDifference differenceStandardD65 = CalculateCIE1976Deltas(standardLabD65, trialLabD65);
                // difference measures how far the standard-to-trial delta vector (ΔL, Δa, Δb)
                // moves between D65 and A.
                ColorDifference differenceStandardA = CalculateCIE1976Deltas(standardLabA, trialLabA);
                Double difference = 0d;
                difference = Math.Sqrt(Math.Pow(differenceStandardD65.DeltaL - differenceStandardA.DeltaL, 2) +
                                        Math.Pow(differenceStandardD65.DeltaA - differenceStandardA.DeltaA, 2) +
                                        Math.Pow(differenceStandardD65.DeltaB - differenceStandardA.DeltaB, 2));

                //Compare deltas between D65 and F
                ColorDifference differenceTrialD65 = CalculateCIE1976Deltas(standardLabD65, trialLabD65);
                // The D65 deltas are computed again from the same D65 pair and compared with the
                // deltas under F.
                ColorDifference differenceTrialF = CalculateCIE1976Deltas(standardLabF, trialLabF);
                Double difference2 = 0d;
                difference2 = Math.Sqrt(Math.Pow(differenceTrialD65.DeltaL - differenceTrialF.DeltaL, 2) +
                                        Math.Pow(differenceTrialD65.DeltaA - differenceTrialF.DeltaA, 2) +
                                        Math.Pow(differenceTrialD65.DeltaB - differenceTrialF.DeltaB, 2));

                // Result is the larger of the two shifts. Any null ColorDifference makes the
                // member access throw, which returns null.
                return Math.Max(difference, difference2);

            }
            catch
            {
                return null;
            }
        }

        public static HSV RGBtoHSV(RGB rgb)
        {
            // H, S and V all come out between 0 and 1, with H as a fraction of a full turn.
            HSV hsv = new HSV();

            Double R = rgb.R / 255.0;
            Double G = rgb.G / 255.0;
            Double B = rgb.B / 255.0;

            Double Min = Math.Min(R, Math.Min(G, B));
            Double Max = Math.Max(R, Math.Max(G, B));
            Double Delta = Max - Min;

            hsv.V = Max;

            // Grey, including black, has Delta = 0. This branch therefore also stops S = Delta /
            // Max from dividing by zero when Max is 0.
            if (Delta == 0)
            {
                hsv.H = 0;
                hsv.S = 0;
            }
            else
            {
                hsv.S = Delta / Max;

                // Each helper measures a channel's distance from the maximum in sixths of a turn,
                // offset by one half. Subtracting two of them gives the hue offset within the
                // sector of the largest channel.
                Double DeltaR = ((Max - R) / 6 + Delta / 2) / Delta;
                Double DeltaG = ((Max - G) / 6 + Delta / 2) / Delta;
                Double DeltaB = ((Max - B) / 6 + Delta / 2) / Delta;

                // Ties go to the first match in R, G, B order. Pure red gives DeltaB − DeltaG =
                // 0.667 − 0.667 = 0, and pure green gives 1/3 + 0.667 − 0.667 = 1/3.
                if (R == Max)
                    hsv.H = DeltaB - DeltaG;
                else if (G == Max)
                    hsv.H = 1.0 / 3.0 + DeltaR - DeltaB;
                else if (B == Max)
                    hsv.H = 2.0 / 3.0 + DeltaG - DeltaR;

                // Wraps H back into 0–1. A magenta-side red can give a negative value here.
                if (hsv.H < 0)
                    hsv.H += 1.0;
                if (hsv.H > 1.0)
                    hsv.H -= 1.0;
            }

            return hsv;
        }

        public static byte PixelReplace(byte prominentColor, byte targetColor, byte currentColor)
        {
            // Scales currentColor by targetColor / prominentColor, then rounds and clamps.
            // Example: prominent 200, target 100, current 150 gives 75. A zero prominentColor
            // makes val infinite or NaN, and Convert.ToInt32 then throws an OverflowException.
            double val = Convert.ToDouble(targetColor) * 255 / Convert.ToDouble(prominentColor);
            return Convert.ToByte(Math.Max(0, Math.Min(255, Convert.ToInt32(Math.Round(Convert.ToDouble((val * currentColor)) / 255, 0)))));
        }

        public static byte MultiplyBlend(byte a, byte b)
        {
            // Example: 128 and 128 give 16384 / 255 ≈ 64.25, which rounds to 64, and 255 leaves
            // the other value unchanged. The product of two bytes divided by 255 never exceeds
            // 255, so the clamp never changes the result.
            return Convert.ToByte(Math.Max(0, Math.Min(255, Convert.ToInt32(Math.Round(Convert.ToDouble(Convert.ToDouble(a) * Convert.ToDouble(b)) / 255, 0)))));
        }

    }
}
