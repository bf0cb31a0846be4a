/*
 * Builds a color family from DcpCollection records. The one-argument constructor puts the family's
 * color IDs into Colors. The other two constructors put them into MostPopularColors instead. They
 * also turn each sub-family record into a ColorFamilyLite that carries its own color IDs. The
 * three-argument form also fills each sub-family's PreviewColors from a matching preview record.
 */
using System.Collections.Generic;
using System.Linq;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class ColorFamily: ColorFamilyLite
    {
        public List<int> MostPopularColors = new List<int>();
        public string DisplayAs = string.Empty;
        public List<ColorFamilyLite> SubFamilies = new List<ColorFamilyLite>();
        public ColorFamily(DcpCollection family)
        {
            Name = family.CollectionName;
            ID = family.TabCollectionID;
            DisplayAs = family.DisplayAs;
            foreach (var c in family.Colors.Items)
            {
                Colors.Add(c.ColorID);
            }
        }
        public ColorFamily(DcpCollection family, List<DcpCollection> subFamilies, List<DcpCollection> subFamiliesPreviews)
        {
            Name = family.CollectionName;
            ID = family.TabCollectionID;
            DisplayAs = family.DisplayAs;
            foreach (var c in family.Colors.Items)
            {
                // Here the family's own colors go to MostPopularColors, so the inherited Colors
                // list stays empty.
                MostPopularColors.Add(c.ColorID);
            }
            // subFamilies is looped over without a null check, so it must not be null.
            foreach (var subFamily in subFamilies)
            {
                var f = new ColorFamilyLite()
                {
                    Name = subFamily.CollectionName,
                    ID = subFamily.TabCollectionID
                };
                foreach (var c in subFamily.Colors.Items)
                {
                    f.Colors.Add(c.ColorID);
                }
                // A preview matches only when both Parent and CollectionName are equal. The first
                // match wins, and a sub-family with no match keeps an empty PreviewColors.
                var preview = subFamiliesPreviews.Where(x => x.Parent == subFamily.Parent && x.CollectionName == subFamily.CollectionName).FirstOrDefault();
                if (preview != null)
                {
                    foreach (var c in preview.Colors.Items)
                    {
                        f.PreviewColors.Add(c.ColorID);
                    }
                }
                SubFamilies.Add(f);
            }
        }
        /// <summary>
        /// Works like the constructor above but has no preview lookup, so each sub-family's
        /// PreviewColors stays empty.
        /// </summary>
        public ColorFamily(DcpCollection family, List<DcpCollection> subFamilies)
        {
            Name = family.CollectionName;
            ID = family.TabCollectionID;
            DisplayAs = family.DisplayAs;
            foreach (var c in family.Colors.Items)
            {
                MostPopularColors.Add(c.ColorID);
            }
            foreach (var subFamily in subFamilies)
            {
                var f = new ColorFamilyLite()
                {
                    Name = subFamily.CollectionName,
                    ID = subFamily.TabCollectionID
                };
                foreach (var c in subFamily.Colors.Items)
                {
                    f.Colors.Add(c.ColorID);
                }
                SubFamilies.Add(f);
            }
        }
    }
}
