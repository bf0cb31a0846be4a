/*
 * Holds the room, photo and surface lists, plus a flag saying whether the data came from a
 * resource.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class PaintableRooms
    {
        public bool FromResource { get; set; }
        public DrarebexList<Room> Rooms { get; set; }
        public DrarebexList<Photo> Photos { get; set; }
        public DrarebexList<Surface> Surfaces { get; set; }
    }
}
