/*
 * Tests whether a location falls inside a fixed latitude/longitude rectangle, with all four bounds
 * inclusive.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{
    public static class LocationFilterHelper
    {
        /// <summary>
        /// Bounds are in decimal degrees. Western longitudes are negative, so the longitude range
        /// runs from -118.5 up to -86.3.
        /// </summary>
        const double MexicoLatFrom = 14.2;
        const double MexicoLatTo = 33.3;
        const double MexicoLongFrom = -118.5;
        const double MexicoLongTo = -86.3;

        public static bool FilterMexicoLatLong(Xamarin.Essentials.Location location)
        {
            // Example: latitude 20 and longitude -100 pass all four checks and return true, while
            // latitude 40 fails the upper latitude bound.
            if (location.Latitude >= MexicoLatFrom &&
                    location.Latitude <= MexicoLatTo &&
                    location.Longitude >= MexicoLongFrom &&
                    location.Longitude <= MexicoLongTo)
            {
                return true;
            }
            else
            {
                return false;
            }
        }
    }
}
