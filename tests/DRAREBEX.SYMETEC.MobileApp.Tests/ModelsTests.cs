/*
 * Tests the colour model's XYZ to LAB conversion and the ColorToolsHelpers searches against a
 * synthetic catalogue. Catalogue builds 540 colours (36 hues × 3 chromas × 5 lightnesses) in LAB,
 * stores them as XYZ, and numbers them "T1" to "T540" to match Regex. Source is T98: index 97
 * divided by 15 colours per hue gives hue 60, and the remainder 7 gives chroma 30 and L 60. HueGap
 * measures circular hue distance, so the checks hold across the wrap between 360 and 0.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using DRAREBEX.SYMETEC.MobileApp.Models.Helpers;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class ModelsTests
    {
        /// <summary>
        /// Matches every number Catalogue builds: "T" followed by digits.
        /// </summary>
        const string Regex = @"^T\d+$";

        /// <summary>
        /// A catalogue every 10° of hue at three chromas and five lightnesses, stored as XYZ as the
        /// app's colours are.
        /// </summary>
        private static List<Color> Catalogue()
        {
            var colors = new List<Color>();
            foreach (var hue in Enumerable.Range(0, 36).Select(i => i * 10.0))
                foreach (var chroma in new[] { 15.0, 30.0, 45.0 })
                    foreach (var l in new[] { 30.0, 45.0, 60.0, 75.0, 90.0 })
                    {
                        // a = C·cos h and b = C·sin h; for example, hue 60 at chroma 30 gives a =
                        // 15 and b ≈ 25.98.
                        var lab = new LAB(l, chroma * Math.Cos(hue * Math.PI / 180), chroma * Math.Sin(hue * Math.PI / 180));
                        // Id and number both use Count + 1 before the add, so ids run from 1 to
                        // 540 with no repeats.
                        colors.Add(new Color { ColorID = colors.Count + 1, ColorNumber = "T" + (colors.Count + 1), XYZ = ColorMathHelpers.LABtoXYZ(lab, ColorMathConstants.IlluminantAndObserver.D65_2Degrees) });
                    }
            return colors;
        }

        /// <summary>
        /// Adding 540 before the second modulo keeps C#'s negative remainder in range; for 350 and
        /// 10, (340 + 540) % 360 = 160, and |160 − 180| = 20.
        /// </summary>
        private static double HueGap(double h1, double h2) => Math.Abs(((h1 - h2) % 360 + 540) % 360 - 180);

        [Fact]
        public void Color_LabFromXyz_IsD65TwoDegrees()
        {
            // sRGB red: published XYZ and CIELAB.
            var color = new Color { XYZ = new XYZ(41.2456, 21.2673, 1.9334) };
            // Compared to two decimal places against the published CIELAB of sRGB red.
            Assert.Equal(53.24, color.LAB.L, 2);
            Assert.Equal(80.09, color.LAB.A, 2);
            Assert.Equal(67.20, color.LAB.B, 2);
        }

        /// <summary>
        /// Static initialisers run in textual order, so All must stay above Source, which searches
        /// it.
        /// </summary>
        static readonly List<Color> All = Catalogue();
        static readonly Color Source = All.Single(c => c.ColorNumber == "T98"); // hue 60, chroma 30, L 60

        [Fact]
        public void GetSimilar_PicksDistinctNearbyColours()
        {
            var similar = ColorToolsHelpers.GetSimilar(All, Regex, 10, Source, 90);
            Assert.True(similar.Count >= 4);
            // Counting distinct ids catches any colour returned twice.
            Assert.Equal(similar.Count, similar.Select(r => r.Color.ColorID).Distinct().Count());
            Assert.DoesNotContain(similar, r => r.Color.ColorID == Source.ColorID);
            Assert.All(similar, r => Assert.True(HueGap(r.Color.LAB.Hue, Source.LAB.Hue) <= 15));
        }

        [Fact]
        public void GetMonoChromaticColor_RunsLighterToDarkerInTheSameHue()
        {
            var shades = ColorToolsHelpers.GetMonoChromaticColor(Source, Regex, All);
            // Each result's label is its integer position, so sorting them checks the run goes
            // from lighter to darker.
            var positions = shades.Select(r => int.Parse(r.TargetLAB.AB.Label)).ToList();
            Assert.Equal(positions.OrderBy(p => p), positions);
            Assert.Contains(positions, p => p < 0);
            Assert.Contains(positions, p => p > 0);
            // Position "0" must be the source object itself, not just an equal colour.
            Assert.Same(Source, shades.Single(r => r.TargetLAB.AB.Label == "0").Color);
            Assert.All(shades, r => Assert.True(HueGap(r.Color.LAB.Hue, Source.LAB.Hue) <= 10));
            // The 1e-9 tolerances absorb floating-point error in chroma, which is computed from
            // XYZ.
            Assert.All(shades.Where(r => int.Parse(r.TargetLAB.AB.Label) < 0), r => Assert.True(r.Color.LAB.L >= Source.LAB.L && r.Color.LAB.Chroma <= Source.LAB.Chroma + 1e-9));
            Assert.All(shades.Where(r => int.Parse(r.TargetLAB.AB.Label) > 0), r => Assert.True(r.Color.LAB.L <= Source.LAB.L && r.Color.LAB.Chroma >= Source.LAB.Chroma - 1e-9));
        }

        [Fact]
        public void GetOppositeAndGetTriadic_TurnTheHue()
        {
            var opposite = ColorToolsHelpers.GetOpposite(All, Regex, 10, Source);
            // From hue 60, the opposite results sit at 240 (180° away) and 270, rounded to whole
            // degrees.
            Assert.Equal(new[] { 240.0, 270.0 }, opposite.Select(r => Math.Round(r.Color.LAB.Hue)));

            var triadic = ColorToolsHelpers.GetTriadic(All, Regex, 10, Source);
            // The triadic results sit at 60 + 240 = 300 and 60 + 120 = 180, in that order.
            Assert.Equal(new[] { 300.0, 180.0 }, triadic.Select(r => Math.Round(r.Color.LAB.Hue)));
        }

        [Fact]
        public void GetGoldenTriangleSpirals2_MatchesTheSpiralsPoints()
        {
            var spiral = ColorToolsHelpers.GetGoldenTriangleSpirals2(All, Regex, 10, Source);
            Assert.True(spiral.Count > 4);
            Assert.Equal("A", spiral[0].TargetLAB.AB.Label);
            // Point "A" must lie exactly 180° from the source hue, to six decimal places.
            Assert.Equal(180, HueGap(spiral[0].Color.LAB.Hue, Source.LAB.Hue), 6);
            // D..H step lightness up towards 100, A1..A5 down towards 0.
            Assert.All(spiral.Where(r => "DEFGH".Contains(r.TargetLAB.AB.Label)), r => Assert.True(r.Color.LAB.L > Source.LAB.L));
            Assert.All(spiral.Where(r => r.TargetLAB.AB.Label.StartsWith("A") && r.TargetLAB.AB.Label != "A"), r => Assert.True(r.Color.LAB.L < Source.LAB.L));
        }
    }
}
