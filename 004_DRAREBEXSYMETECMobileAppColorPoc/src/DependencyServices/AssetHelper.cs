/*
 * Loads a font file from the app's Android assets into a SkiaSharp typeface, using the current
 * activity's asset manager.
 */
using SkiaSharp;
using System.IO;
using Xamarin.Forms;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.DependencyServices;
using Plugin.CurrentActivity;

[assembly: Dependency(typeof(AssetHelper))]
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.DependencyServices
{
    public class AssetHelper : IAssetHelper
    {
        public SKTypeface GetSkiaTypefaceFromAssetFont(string fontName)
        {
            using (var stream = CrossCurrentActivity.Current.Activity.Assets.Open(fontName))
            {
                // The asset is copied into a MemoryStream that outlives the using block, which
                // closes the asset stream.
                MemoryStream memoryStream = new MemoryStream();
                stream.CopyTo(memoryStream);
                memoryStream.Flush();
                // CopyTo leaves the position at the end, so it is set back to zero for Skia to
                // read from the first byte.
                memoryStream.Position = 0;
                return SKTypeface.FromStream(memoryStream, 0);
            }
        }
    }
}
