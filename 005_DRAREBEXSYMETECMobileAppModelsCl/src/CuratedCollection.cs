/*
 * Builds a curated group from a tab and a flat list of collection records. Records whose Parent
 * equals the tab's Name become top-level ChildCollection entries. Records whose Parent equals one
 * of those entries' CollectionName become its children. Deeper levels are not followed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class CuratedCollection 
    {
        public string Description = string.Empty;
        public string Title = string.Empty;
        public string ImageName = string.Empty;
        public int DisplayOrder = 0;
        public int ID = 0;
        public List<ChildCollection> Children = new List<ChildCollection>();
        /// <summary>
        /// Used for empty placeholders, such as Trends and Styles in ColorGroupings.
        /// </summary>
        internal CuratedCollection()
        {

        }
        public CuratedCollection(CollectionTab tab, List<DcpCollection> collections)
        {
            Description = tab.Description;
            Title = tab.Name;
            ImageName = tab.ImageName;
            DisplayOrder = tab.DisplayOrder;
            ID = tab.TabID;
            foreach (var collection in collections.Where(x => x.Parent == tab.Name))
            {
                
                // Matching is by name, not by ID, so two collections with the same name would both
                // get the same children.
                var children = collections.Where(x => x.Parent == collection.CollectionName);
                ChildCollection c = null;
                if (children.Count() > 0)
                {
                    c = new ChildCollection(collection, children.ToList());
                }
                else
                {
                    c = new ChildCollection(collection);
                }
                Children.Add(c);
            }
            
        }
    }
}
