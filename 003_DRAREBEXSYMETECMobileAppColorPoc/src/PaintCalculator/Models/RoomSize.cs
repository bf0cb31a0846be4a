/*
 * Four size classes, from Small (0, the default) to ExtraLarge (3).
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Models
{
    public enum RoomSize
    {
        Small, Medium, Large, ExtraLarge
    }
}
