/*
 * Builds up to three two-colour palettes for a chosen colour by asking ColorToolsHelpers for
 * opposite, triadic and neighbour matches among DataStore.AllColors, filtered by the
 * white-labeling RegexForStripeCard with a fixed argument of 15. A helper result becomes a
 * PaletteColors only when it holds exactly two entries: the first is stored as ThirtyColor and the
 * second as TenColor. The returned list therefore has zero to three items, in opposite, triadic,
 * neighbour order.
 */
using static DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Model;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using System.Collections.Generic;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.WhiteLabelingConfig;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using DRAREBEX.SYMETEC.MobileApp.Models.Helpers;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Implementation
{
    public class BrimeriaPaletteAlgorithm : IPaletteAlgorithm
    {
        public List<PaletteColors> CalculateColorPalettes(List<Color> allColors, Color color)
        {
            var paletteCollection = new List<PaletteColors>();

            var opposites = ColorToolsHelpers.GetOpposite(DataStore.AllColors, WhiteLabelingConfig.WhiteLabelingConfig.Instance.RegexForStripeCard, 15, color);
            var triadics = ColorToolsHelpers.GetTriadic(DataStore.AllColors, WhiteLabelingConfig.WhiteLabelingConfig.Instance.RegexForStripeCard, 15, color);
            var neighbors = ColorToolsHelpers.GetNeighbor(DataStore.AllColors, WhiteLabelingConfig.WhiteLabelingConfig.Instance.RegexForStripeCard, 15, color);

            // A null or wrongly sized result drops that palette without throwing, so callers must
            // cope with fewer than three entries.
            if (opposites != null && opposites.Count == 2)
                paletteCollection.Add(new PaletteColors() { PaletteType = PaletteType.Opposite, ThirtyColor = opposites[0], TenColor = opposites[1] });

            if (triadics != null && triadics.Count == 2)
                paletteCollection.Add(new PaletteColors() { PaletteType = PaletteType.Triadic, ThirtyColor = triadics[0], TenColor = triadics[1] });

            if (neighbors != null && neighbors.Count == 2)
                paletteCollection.Add(new PaletteColors() { PaletteType = PaletteType.Neighbor, ThirtyColor = neighbors[0], TenColor = neighbors[1] });

            return paletteCollection;
        }
    }
}
