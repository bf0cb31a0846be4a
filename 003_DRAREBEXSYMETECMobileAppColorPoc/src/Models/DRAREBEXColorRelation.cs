/*
 * Pairs a ViewColor with a free-text relation type describing how it relates.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models
{
    public class DRAREBEXColorRelation
    {
        public ViewColor ViewColor { get; set; }
        public string RelationType { get; set; }
        public DRAREBEXColorRelation()
        {
        }
    }
}
