/*
 * Adds nothing to CollectionLite. It serves as a sub-family entry with a public constructor.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class ColorFamilyLite: CollectionLite
    {
        public ColorFamilyLite()
        {

        }
    }
}
