/*
 * Pairs a RoomChange value with the image and title kept by RoomInfo; the full constructor passes
 * no description, so Description stays null.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Models
{
    public class RoomChangeInfo : RoomInfo
    {
        public RoomChangeInfo()
        {
        }

        public RoomChangeInfo(RoomChange roomChange, string imageSource, string title)
            : base(imageSource, title)
        {
            this.RoomChange = roomChange;
        }

        public RoomChange RoomChange { get; set; }
    }
}
