/*
 * Gathers suggested companion colors for one color by running three ColorToolsHelpers combination
 * rules over DataStore.AllColors, then returns the collected list without duplicates.
 */
using static DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using DRAREBEX.SYMETEC.MobileApp.Models.Helpers;
using System.Collections.Generic;
using System.Linq;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{
    public static class ColorCombinationHelper
    {
        #region ColorCombinations
        /// <summary>
        /// Results come in this order: the current color when requested, then stripe-card,
        /// opposite-fandeck and golden-triangle matches. Distinct keeps the first occurrence of
        /// each color, so this order is preserved, and it runs only when the result is enumerated.
        /// </summary>
        public static IEnumerable<Color> GetSuggestedColors(int colorId, bool includeCurrentColor = false)
        {
            var suggestedColors = new List<Color>();
            var currentColor = DataStore.AllColors.FirstOrDefault(c => c.ColorID == colorId);
            if (includeCurrentColor)
                suggestedColors.Add(currentColor);
            if (currentColor != null)
            {
                var stripeCardColors = ColorToolsHelpers.GetStripeCardCombinations(DataStore.AllColors, currentColor);
                // Each rule may return null, which is skipped so the others still contribute.
                if (stripeCardColors != null)
                    suggestedColors.AddRange(stripeCardColors.Select(c => c.Color));

                var oppFandeckColors = ColorToolsHelpers.GetOppositeFandeck(DataStore.AllColors, currentColor);
                if (oppFandeckColors != null)
                    suggestedColors.AddRange(oppFandeckColors.Select(c => c.Color));

                var goldenTriangColors = ColorToolsHelpers.GetGoldenTriangleSpirals2(DataStore.AllColors, @"DRAREBEX\d\d\d\d-\d", 10d, currentColor);
                if (goldenTriangColors != null)
                    suggestedColors.AddRange(goldenTriangColors.Select(c => c.Color));
            }

            return suggestedColors.Distinct();
        }
        #endregion ColorCombinations
    }
}
