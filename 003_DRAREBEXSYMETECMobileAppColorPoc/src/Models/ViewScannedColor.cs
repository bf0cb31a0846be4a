/*
 * Extends a scanned Lab reading with its scan date and the closest catalog color, found by number
 * in the global store. It also adds display helpers: a swatch color, a contrasting font color and
 * an icon glyph for the reading type.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;
using System.Linq;
using System;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models
{
    public class ViewScannedColor : ScannedColor
    {
        #region Constructors

        public ViewScannedColor(double l, double a, double b, DeviceReadingType deviceReadingType, DateTime date, string closestColorNumber) : base(l, a, b, deviceReadingType, date, closestColorNumber)
        {
            ScanDate = date;

            // When no catalog color matches, ViewColor receives null and keeps its defaults, so
            // ClosestMatchViewColor is still set, with RGB 0,0,0.
            ClosestMatchViewColor = new ViewColor(Globals.DataStore.AllColors.FirstOrDefault(x => x.ColorNumber == closestColorNumber));
        }

        #endregion

        #region Properties

        public DateTime ScanDate { get; set; }

        public ViewColor ClosestMatchViewColor { get; set; }

        /// <summary>
        /// Gives black text on light matches and white text on dark ones; with no match object it
        /// falls back to black.
        /// </summary>
        public Color FontColor
        {
            get
            {
                if (ClosestMatchViewColor != null)
                {
                    if (!ColorMathHelpers.IsDark(ClosestMatchViewColor.R, ClosestMatchViewColor.G, ClosestMatchViewColor.B))
                    {
                        return StyleHelper.TryGetColor(StyleConstants.PmrColorNeutralBlack);
                    }

                    return StyleHelper.TryGetColor(StyleConstants.PmrColorNeutralWhite);
                }

                return StyleHelper.TryGetColor(StyleConstants.PmrColorNeutralBlack);
            }
        }

        /// <summary>
        /// Falls back to the neutral black style color when there is no match object.
        /// </summary>
        public Color DisplayColor
        {
            get
            { 
                if(ClosestMatchViewColor != null)
                {
                    Color color = Xamarin.Forms.Color.FromRgb(ClosestMatchViewColor.R, ClosestMatchViewColor.G, ClosestMatchViewColor.B);
                    return color;
                }
                return StyleHelper.TryGetColor(StyleConstants.PmrColorNeutralBlack);
            }
        }

        /// <summary>
        /// Returns an icon-font character for each reading type, with AddMyImage and Browser
        /// sharing one glyph; any other type yields an empty string.
        /// </summary>
        public string  DeviceTypeIcon
        {
            get
            {
                switch (DeviceReadingType)
                {
                    case DeviceReadingType.Spot: return "\ue01c";
                    case DeviceReadingType.Read: return "\ue01e";
                    case DeviceReadingType.Pic: return "\ue01d";
                    case DeviceReadingType.AddMyImage: return "\ue01b";
                    case DeviceReadingType.Browser: return "\ue01b";

                    default: return string.Empty;
                }
            }
        }

        #endregion
    }
}
