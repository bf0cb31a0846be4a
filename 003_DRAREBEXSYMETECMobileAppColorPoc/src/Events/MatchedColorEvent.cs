/*
 * Message pairing a scanned colour with its list of closest matches; the list is stored as given,
 * not copied, so callers share it.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Events
{
    public class MatchedColorEvent
    {
        public Color ScannedColor { get; set; }
        public List<Color> ClosestMatches { get; set; }

        public MatchedColorEvent(Color scannedColor, List<Color> closestMatches)
        {
            ScannedColor = scannedColor;
            ClosestMatches = closestMatches;
        }
    }
}
