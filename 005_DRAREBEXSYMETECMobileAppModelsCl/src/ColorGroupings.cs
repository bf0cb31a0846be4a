/*
 * Gathers the families and curated collections. Trends and Styles start out as empty
 * CuratedCollection objects built with its internal constructor.
 */
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class ColorGroupings
    {
        public List<ColorFamily> Families = new List<ColorFamily>();

        public CuratedCollection Trends = new CuratedCollection();
        public CuratedCollection Styles = new CuratedCollection();
        public List<CuratedCollection> CuratedCollections = new List<CuratedCollection>();
    }
}
