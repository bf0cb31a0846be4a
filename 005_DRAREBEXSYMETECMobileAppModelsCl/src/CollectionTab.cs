/*
 * Describes a tab of collections. CuratedCollection picks the records whose Parent equals this
 * Name, so Name works as the join key.
 */
using System;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class CollectionTab
    {
        public string Name { get; set; }
        public int TabID { get; set; }
        public string ImageName { get; set; }
        public string Description { get; set; }
        public string TabType { get; set; }
        public DateTime LastUpdated { get; set; }
        public int DisplayOrder { get; set; }
    }
}
