/*
 * Wraps the list of color reader devices in one counted list.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class ColorReaders
    {
        public DrarebexList<ColorReader> Devices { get; set; }
    }
}
