/*
 * Holds the fields that collections and color families share: a name, color ID lists, an ID and a
 * display order.
 */
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class CollectionLite
    {
        public string Name = string.Empty;
        public List<int> Colors = new List<int>();
        public List<int> PreviewColors = new List<int>();
        public int ID = 0;
        public int DisplayOrder = 0;
    }
}
