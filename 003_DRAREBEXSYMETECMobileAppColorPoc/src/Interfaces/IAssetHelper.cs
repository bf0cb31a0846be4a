/*
 * Loads an asset font by name as a SkiaSharp typeface.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces
{
    using SkiaSharp;

    public interface IAssetHelper
    {
        SKTypeface GetSkiaTypefaceFromAssetFont(string fontName);
    }
}
