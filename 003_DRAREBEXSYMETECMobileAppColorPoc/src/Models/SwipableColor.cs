/*
 * Adapts a catalog Color or an existing ViewColor into a card for swiping, with a text color, a
 * position index and a liked flag.
 */
using System;
using Primer.Xamarin.Helpers;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Color = DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models
{
    public class SwipableColor : ViewColor
    {
        public string TextColor { get; set; }

        public int Index { get; set; }

        public bool WasLiked { get; set; }

        public string ImageSource { get; set; }

        public SwipableColor(Color color)
        {
            // A null color leaves every property at its default, so TextColor stays null rather
            // than Black or White.
            if (color != null)
            {
                ColorID = color.ColorID;
                ColorNumber = color.ColorNumber;
                ColorName = color.ColorName;
                R = color.RGB.R;
                G = color.RGB.G;
                B = color.RGB.B;
                // Only this constructor picks the text color from the color's darkness; the
                // ViewColor copy always uses Black. Both constructors start Index at -1 and
                // WasLiked at false.
                TextColor = color.IsDark? "White" : "Black";
                Index = -1;
                WasLiked = false;
            }
        }

        public SwipableColor(ViewColor color)
        {
            if (color != null)
            {
                ColorID = color.ColorID;
                ColorNumber = color.ColorNumber;
                ColorName = color.ColorName;
                R = color.R;
                G = color.G;
                B = color.B;
                TextColor = "Black";
                Index = -1;
                WasLiked = false;
            }
        }
    }
}
