/*
 * Pairs a color with a string naming its relation type.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class RelatedColor
    {
        public Color Color { get; set; }
        public string RelationType { get; set; }
    }
}
