/*
 * Holds an image source, title and optional description shared by the room option types; an
 * omitted description is null, and the empty constructor leaves all three null.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Models
{
    public class RoomInfo
    {
        public RoomInfo()
        {
        }

        public RoomInfo(string imageSource, string title, string description = null)
        {
            this.ImageSource = imageSource;
            this.Title = title;
            this.Description = description;
        }

        public string ImageSource { get; set; }

        public string Title { get; set; }

        public string Description { get; set; }
    }
}
