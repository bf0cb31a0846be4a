/*
 * Turns a DcpCollection into the app's collection model. Name, tab ID, display order and the color
 * ID lists go into the inherited CollectionLite fields. From each color entry only the ColorID is
 * kept. The internal parameterless constructor lets ChildCollection derive from it and fill the
 * same fields itself.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class Collection:CollectionLite
    {
        public string LongDescription = string.Empty;
        public string ShortDescription = string.Empty;
        public string ImageName = string.Empty;
        /// <summary>
        /// The collection's own name, shown when no translated one exists.
        /// </summary>
        public string LocalizedName => Name;
        public Collection(DcpCollection collection)
        {
            Name = collection.CollectionName;
            ID = collection.TabCollectionID;
            DisplayOrder = collection.DisplayOrder;
            LongDescription = collection.LongDescription;
            ShortDescription = collection.ShortDescription;
            ImageName = collection.DisplayAs;
            // The ColorCard of each entry is dropped. Only the ID moves on.
            foreach (var c in collection.Colors.Items)
            {
                Colors.Add(c.ColorID);
            }
            foreach (var c in collection.PreviewColors)
            {
                PreviewColors.Add(c);
            }
        }
        internal Collection()
        {

        }
    }
}
