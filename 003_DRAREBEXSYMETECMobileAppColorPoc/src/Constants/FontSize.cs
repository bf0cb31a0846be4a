using Primer.Xamarin.Components.HeadingEnums;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants
{
    /// <summary>
    /// Heading sizes shared by the modal pages.
    /// </summary>
    public static class FontSize
    {
        public static readonly Size Title = Size.Size1;
        public static readonly Size Subtitle = Size.Size2;
    }
}
