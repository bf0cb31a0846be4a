/*
 * Extends ViewColor with a DeltaE distance so nearby colors can be listed next to a measured
 * color. One constructor fills the color from a color-reader result by looking it up in the global
 * color store. The other copies the color directly from a catalog Color.
 */
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Xamarin.Forms;
using Color = DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models
{
    public class CloseViewColor : ViewColor
    {
        public enum Category
        {
            Excellent,
            Great,
            Good
        }

        #region Properties

        public double DeltaE { get; set; }
        public Category cat => Category.Excellent;

        #endregion

        #region Constructors

        public CloseViewColor()
        {

        }

        public CloseViewColor(ColorReaderColor color, double deltaE)
        {
            ColorID = color.ColorID;
            // If AllColors is null or has no matching ID, only ColorID and DeltaE are set; number
            // and name stay null and R, G, B stay zero.
            var c = Globals.DataStore.AllColors?.Where(x => x.ColorID == color.ColorID)?.FirstOrDefault();
            if (c != null)
            {
                ColorNumber = c.ColorNumber;
                ColorName = c.ColorName;
                R = c.RGB.R;
                G = c.RGB.G;
                B = c.RGB.B;
            }

            DeltaE = deltaE;
        }

        public CloseViewColor(Color color, double deltaE)
        {
            ColorID = color.ColorID;
            ColorNumber = color.ColorNumber;
            ColorName = color.ColorName;
            R = color.RGB.R;
            G = color.RGB.G;
            B = color.RGB.B;

            DeltaE = deltaE;
        }

        #endregion
    }
}
