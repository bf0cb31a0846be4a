/*
 * Holds one collection record as received. Parent names the tab or collection it sits under.
 */
using System;
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class DcpCollection
    {
        public string Parent { get; set; }
        public int TabCollectionID { get; set; }
        public int TabID { get; set; }
        public string Name { get; set; }
        public string CollectionName { get; set; }

        public string DisplayAs { get; set; }
        public int DisplayOrder { get; set; }
        public DrarebexList<CollectionColor> Colors { get; set; }
        public List<int> PreviewColors { get; set; }
        public string ShortDescription { get; set; }
        public string LongDescription { get; set; }
        public DateTime LastUpdated { get; set; }
        public DcpCollection()
        {
            // Colors starts as a wrapper whose Items is still null, and PreviewColors starts null.
            // Code that loops over either needs them filled first.
            Colors = new DrarebexList<CollectionColor>();
            
        }
    }
}
