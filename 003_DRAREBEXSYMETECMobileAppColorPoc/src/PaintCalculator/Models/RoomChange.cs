/*
 * Yes or No answer; Yes is 0 and the default.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Models
{
    public enum RoomChange
    {
        Yes, No
    }
}
