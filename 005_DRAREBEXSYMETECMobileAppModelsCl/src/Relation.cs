/*
 * Links two color IDs by a relation type ID. Relations also carries the lookup items listing those
 * type IDs.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class Relation
    {
        public int ColorID { get; set; }
        public int RelatedColorID { get; set; }
        public int ColorRelationTypeID { get; set; }
    }

    public class Relations
    {
        public DrarebexList<Relation> ColorRelations { get; set; }
        public DrarebexList<LookupItem> ColorRelationTypes { get; set; }
    }
}
