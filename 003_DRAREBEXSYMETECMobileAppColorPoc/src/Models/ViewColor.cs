/*
 * Holds the display form of a catalog color: its ID, number, name and 0-255 RGB components, plus a
 * Xamarin.Forms color, a darkness check and a readable font color derived from them. Constructors
 * build it from raw RGB, a catalog Color, a CloseViewColor, or an ID looked up in the global color
 * store.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Color = DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models
{
    public class ViewColor
    {
        public int ColorID { get; set; }

        public string ColorNumber { get; set; }

        public string ColorName { get; set; }

        public int R { get; set; }

        public int G { get; set; }

        public int B { get; set; }

        public Xamarin.Forms.Color Color => Xamarin.Forms.Color.FromRgb(R, G, B);

        /// <summary>
        /// Checked against the user's saved colors on every read, so it reflects changes to
        /// MyColors without any notification.
        /// </summary>
        public bool IsFavorite => Globals.DataStore.UserInfo.MyColors.Any(c => c.ColorId == ColorID);

        /// <summary>
        /// Light colors get the prominent text color and dark ones its inverted style, so text
        /// stays readable over the swatch.
        /// </summary>
        public Xamarin.Forms.Color FontColor
        {
            get {
                if (!DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers.ColorMathHelpers.IsDark(R, G, B))
                {
                    return Primer.Xamarin.Helpers.StyleHelper.TryGetColor(Primer.Xamarin.Constants.StyleConstants.PmrColorProminentText);
                }

                return Primer.Xamarin.Helpers.StyleHelper.TryGetColor(Primer.Xamarin.Constants.StyleConstants.PmrColorProminentTextInverted);
            }
        }

        #region Constructors

        public ViewColor()
        {

        }

        public bool IsDark => ColorMathHelpers.IsDark(R, G, B);

        /// <summary>
        /// Builds an unlisted color with ID 0 and the name TEST.
        /// </summary>
        public ViewColor(int r, int g, int b)
        {
            ColorID = 0;
            ColorName = "TEST";
            R = r;
            G = g;
            B = b;
        }

        /// <summary>
        /// Takes channel values from 0 to 1 and rounds them up to the 0-255 range; for example, 0.5
        /// gives ceil(127.5) = 128 and 1.0 gives 255.
        /// </summary>
        public ViewColor(double r, double g, double b)
        {
            ColorID = 0;
            ColorName = "TEST";
            R = (int) Math.Ceiling(r * 255.0);
            G = (int) Math.Ceiling(g * 255.0);
            B = (int) Math.Ceiling(b * 255.0);
        }

        public ViewColor(Color color)
        {
            if (color != null)
            {
                ColorID = color.ColorID;
                ColorNumber = color.ColorNumber;
                ColorName = color.ColorName;
                R = color.RGB.R;
                G = color.RGB.G;
                B = color.RGB.B;
            }
        }

        public ViewColor(CloseViewColor closeColor)
        {
            ColorID = closeColor.ColorID;
            ColorNumber = closeColor.ColorNumber;
            ColorName = closeColor.ColorName;
            R = closeColor.R;
            G = closeColor.G;
            B = closeColor.B;
        }

        /// <summary>
        /// Expects AllColors to be non-null; when no color has the ID, every property keeps its
        /// default, including ColorID 0.
        /// </summary>
        public ViewColor(int colorId)
        {
            var c = Globals.DataStore.AllColors.Where(x => x.ColorID == colorId).FirstOrDefault();
            if (c != null)
            {
                ColorID = c.ColorID;
                ColorNumber = c.ColorNumber;
                ColorName = c.ColorName;
                R = c.RGB.R;
                G = c.RGB.G;
                B = c.RGB.B;
            }
        }

        #endregion

        #region Properties

        #endregion
    }
}
