/*
 * Wraps every color record in one counted list.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class AllColors
    {
        public DrarebexList<Color> Colors { get; set; }
    }
}
