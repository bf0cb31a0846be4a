/*
 * Pairs a RoomSize value with the image, title and description kept by RoomInfo; the parameterless
 * constructor leaves all of them at their defaults.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Models
{
    public class RoomSizeInfo : RoomInfo
    {
        public RoomSizeInfo()
        {
        }

        public RoomSizeInfo(RoomSize roomSize, string imageSource, string title, string description)
            : base(imageSource, title, description)
        {
            this.RoomSize = roomSize;
        }

        public RoomSize RoomSize { get; set; }
    }
}
