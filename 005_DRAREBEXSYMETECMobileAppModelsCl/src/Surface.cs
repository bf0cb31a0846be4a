/*
 * Plain record for a surface: IDs, name, mask URL, number and active flag, defaulting to zero,
 * null and false.
 */
using System.Security.Principal;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class Surface
    {
        public int SurfaceID { get; set; }
        public string Name { get; set; }
        public string MaskUrl { get; set; }
        public int SurfaceNumber { get; set; }
        public int PhotoID { get; set; }
        public bool Active { get; set; }
    }
}
