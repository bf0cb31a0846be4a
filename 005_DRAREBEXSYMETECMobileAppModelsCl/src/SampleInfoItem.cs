/*
 * Holds an image, a title and a body as strings; the three-argument constructor sets all three,
 * and the empty one leaves them null.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class SampleInfoItem
    {
        public SampleInfoItem()
        {

        }

        public SampleInfoItem(string image, string title, string body)
        {
            Image = image;
            Title = title;
            Body = body;
        }

        public string Image { get; set; }
        public string Title { get; set; }
        public string Body { get; set; }
    }
}
