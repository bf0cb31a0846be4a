/*
 * Wraps one color ID; the parameterless constructor leaves ColorId at zero.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public class UserColor
    {
        public int ColorId = 0;

        public UserColor()
        {

        }

        public UserColor(int colorId)
        {
            ColorId = colorId;
        }
    }
}
