/*
 * A counted list wrapper. Count is stored on its own and is not tied to Items.
 */
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class DrarebexList<T>
    {
        public int Count { get; set; }
        public List<T> Items { get; set; }
    }
}
