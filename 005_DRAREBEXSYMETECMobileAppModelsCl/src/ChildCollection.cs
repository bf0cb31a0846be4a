/*
 * Builds a collection entry from a DcpCollection: it copies the text fields and keeps only the IDs
 * of the colors. The second constructor also turns a list of child DcpCollections into plain
 * Collection entries. CuratedCollection picks the constructor according to whether any children
 * were found.
 */
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class ChildCollection : Collection
    {
        public List<Collection> Children = new List<Collection>();

        /// <summary>
        /// collection.Colors.Items and collection.PreviewColors must both be filled. A foreach over
        /// a null list throws.
        /// </summary>
        public ChildCollection(DcpCollection collection)
        {
            Name = collection.CollectionName;
            ID = collection.TabCollectionID;
            DisplayOrder = collection.DisplayOrder;
            LongDescription = collection.LongDescription;
            ShortDescription = collection.ShortDescription;
            ImageName = collection.DisplayAs;
            foreach (var c in collection.Colors.Items)
            {
                Colors.Add(c.ColorID); 
            }
            foreach (var c in collection.PreviewColors)
            {
                PreviewColors.Add(c);
            }
        }
        public ChildCollection(DcpCollection collection, List<DcpCollection> children)
        {
            Name = collection.CollectionName;
            ID = collection.TabCollectionID;
            DisplayOrder = collection.DisplayOrder;
            LongDescription = collection.LongDescription;
            ShortDescription = collection.ShortDescription;
            ImageName = collection.DisplayAs;
            foreach (var c in collection.Colors.Items)
            {
                Colors.Add(c.ColorID);
            }

            foreach (var c in collection.PreviewColors)
            {
                PreviewColors.Add(c);
            }

            // A null children list leaves Children empty and does not fail. Each child becomes a
            // Collection, so grandchildren are not carried over.
            if (children != null)
            {
                foreach (var child in children)
                {
                    var c = new Collection(child);
                    Children.Add(c);
                }
            }
        }
    }
}
