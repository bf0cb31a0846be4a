/*
 * Builds up to three two-colour palettes for a chosen colour: stripe-card combinations, the
 * opposite fan deck, and golden-triangle spirals. Each comes from a `ColorToolsHelpers` call over
 * the colour list held in `Globals.DataStore.AllColors`. A palette is added only when its helper
 * returns exactly two colours; the first becomes `ThirtyColor` and the second `TenColor`. The
 * result therefore holds zero to three entries, always in the order stripe, opposite fan deck,
 * spiral, and is never null.
 */
using System.Collections.Generic;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using DRAREBEX.SYMETEC.MobileApp.Models.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Model;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Implementation
{
    public class QuavetiaPaletteAlgorithm : IPaletteAlgorithm
    {
        public List<PaletteColors> CalculateColorPalettes(List<Color> allColors, Color color)
        {
            var result = new List<PaletteColors>();

            // Reads the shared store's colour list, so that list must be loaded before this runs.
            var stripeResult = ColorToolsHelpers.GetStripeCardCombinations(Globals.DataStore.AllColors, color);

            var oppositeFandeckResult = ColorToolsHelpers.GetOppositeFandeck(Globals.DataStore.AllColors, color);

            // This pattern matches "DRAREBEX" followed by four digits, a hyphen and one digit. It
            // repeats the literal in `WhiteLabelingConfig.RegexForStripeCard`, so changing one
            // leaves the other as it was.
            var spiralResult = ColorToolsHelpers.GetGoldenTriangleSpirals2(Globals.DataStore.AllColors,
                "DRAREBEX\\d\\d\\d\\d-\\d", 10, color);

            // A null result or any count other than two drops that palette silently.
            if ((stripeResult != null) && (stripeResult.Count == 2))
            {
                result.Add(new PaletteColors
                           {
                               PaletteType = PaletteType.Stripe,
                               ThirtyColor = stripeResult[0],
                               TenColor = stripeResult[1]
                           });
            }

            if ((oppositeFandeckResult != null) && (oppositeFandeckResult.Count == 2))
            {
                result.Add(new PaletteColors
                           {
                               PaletteType = PaletteType.OppositeFandeck,
                               ThirtyColor = oppositeFandeckResult[0],
                               TenColor = oppositeFandeckResult[1]
                           });
            }

            if ((spiralResult != null) && (spiralResult.Count == 2))
            {
                result.Add(new PaletteColors
                           {
                               PaletteType = PaletteType.GoldenTriangleSpiral,
                               ThirtyColor = spiralResult[0],
                               TenColor = spiralResult[1]
                           });
            }

            return result;
        }
    }
}
