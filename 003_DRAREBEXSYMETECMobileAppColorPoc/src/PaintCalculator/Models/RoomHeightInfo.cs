/*
 * Pairs a RoomHeight value with the image, title and description kept by RoomInfo; the
 * parameterless constructor leaves all of them at their defaults.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Models
{
    public class RoomHeightInfo : RoomInfo
    {
        public RoomHeightInfo()
        {
        }

        public RoomHeightInfo(RoomHeight roomHeight, string imageSource, string title, string description)
            : base(imageSource, title, description)
        {
            this.RoomHeight = roomHeight;
        }

        public RoomHeight RoomHeight { get; set; }
    }
}
