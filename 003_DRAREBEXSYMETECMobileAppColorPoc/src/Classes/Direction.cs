/*
 * Two-value enum of Left and Right, where Left is 0 and also the default value.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes
{
    public enum Direction
    {
        Left,
        Right
    }
}
