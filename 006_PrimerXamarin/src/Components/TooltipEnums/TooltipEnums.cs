/*
 * Option sets for the tooltip component: where its arrow sits and its status.
 */
namespace Primer.Xamarin.Components.TooltipEnums
{
    public enum ArrowPosition
    {
        /// <summary>
        /// None is 0, an ArrowPosition field's default.
        /// </summary>
        None,
        LeftTop,
        LeftBottom,
        CenterTop,
        CenterBottom,
        RightTop,
        RightBottom
    }

    public enum State
    {
        Default,
        Success,
        Error
    }
}
