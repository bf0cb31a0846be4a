/*
 * Three height classes: Standard is 0 and the default, and DoubleHigh is 2.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Models
{
    public enum RoomHeight
    {
        Standard, High, DoubleHigh
    }
}
