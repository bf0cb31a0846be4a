/*
 * Plain data holder pairing an integer room ID with a name.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class Room
    {
        public int RoomID { get; set; }
        public string Name { get; set; }
    }
}
