/*
 * Groups the collection records and their tabs in two counted lists.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class AllCollections
    {
        public DrarebexList<DcpCollection> Collections { get; set; }
        public DrarebexList<CollectionTab> Tabs { get; set; }
    }
}
