/*
 * Shares a rendered image through the Android share sheet. Share asks the helper for a generic
 * share image and writes it as a JPEG into the cache folder through GetImageUri. If no URI comes
 * back, it falls back to the helper's room image. The content URI is then passed to a chooser
 * intent started from the current activity. GetImageUri chooses a Xamarin.Forms image handler by
 * source type, loads a bitmap, and exposes the file through a FileProvider whose authority is the
 * package name plus ".fileprovider". Each share overwrites the same cache file, which is named
 * after the app.
 */
using Android.App;
using Android.Content;
using AndroidX.Core.App;
using AndroidX.Core.Content;
using Java.IO;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.DependencyServices;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.DependencyServices;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Net;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Path = System.IO.Path;
using Plugin.CurrentActivity;

[assembly: Xamarin.Forms.Dependency(typeof(ShareService))]
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.DependencyServices
{
    public class ShareService : MainActivity, IShareImage
    {
        Context _Context;

        public ShareService()
        {
            _Context = Android.App.Application.Context;
        }

        public async Task Share(ShareImageHelper shareImageHelper)
        {
            SKImage skimage = shareImageHelper.MakeGenericShareImage();
            SKImageImageSource image = new SKImageImageSource { Image = skimage };
            Android.Net.Uri uri = await GetImageUri(image);
            // The SKImage is disposed only after GetImageUri has awaited the handler that loads
            // the bitmap from it.
            skimage.Dispose();

            if (uri == null)
            {
                SKImage skImageDefault = shareImageHelper.GetRoomImage();
                SKImageImageSource defaultImage = new SKImageImageSource { Image = skImageDefault };
                uri = await GetImageUri(defaultImage);
                skImageDefault.Dispose();
            }

            // The URI travels as the intent's stream, and the read-permission flag lets the
            // receiving app open the FileProvider URI.
            var intent = new ShareCompat.IntentBuilder(CrossCurrentActivity.Current.Activity)
                .SetType("image/jpg")
                .SetSubject("")
                .SetStream(uri)
                .SetChooserTitle("Share Image")
                .CreateChooserIntent()
                .AddFlags(ActivityFlags.GrantReadUriPermission);

             CrossCurrentActivity.Current.Activity.StartActivity(intent);
        }

        async Task<Android.Net.Uri> GetImageUri(ImageSource imageSource)
        {
            // GetHandler returns null for unmatched types. Here the source is always an
            // SKImageImageSource, which gets the SkiaSharp handler.
            IImageSourceHandler handler = GetHandler(imageSource);
            var bitmap = await handler.LoadImageAsync(imageSource, CrossCurrentActivity.Current.Activity);

            // Each run of characters other than letters, digits, underscore and dot becomes one
            // underscore, so an app name of "My Color App" gives My_Color_App.jpg.
            string filename = Regex.Replace(AppInfo.Name, "[^a-zA-Z0-9_.]+", "_", RegexOptions.Compiled) + ".jpg";
            string filepath = Path.Combine(Xamarin.Essentials.FileSystem.CacheDirectory, filename);

            // FileMode.Create replaces the file from an earlier share, and a JPEG quality of 100
            // is the highest setting.
            using (var stream = new FileStream(filepath, FileMode.Create))
            {
                bitmap.Compress(Android.Graphics.Bitmap.CompressFormat.Jpeg, 100, stream);
            }

            // This points at the file just written, because Essentials' CacheDirectory on Android
            // is the app's cache folder. The authority must match a FileProvider declared in the
            // manifest, or GetUriForFile throws.
            Java.IO.File cacheFile = new Java.IO.File(CrossCurrentActivity.Current.Activity.CacheDir, filename);
            var authority = $"{AppInfo.PackageName}.fileprovider";
            Android.Net.Uri uri = FileProvider.GetUriForFile(CrossCurrentActivity.Current.Activity.BaseContext, authority, cacheFile);          

            return uri;
        }

        /// <summary>
        /// Matches the source against four image source types in order and returns the Android
        /// handler for the first match, or null for any other type.
        /// </summary>
        static IImageSourceHandler GetHandler(ImageSource source)
        {
            IImageSourceHandler returnValue = null;
            if (source is UriImageSource)
            {
                returnValue = new ImageLoaderSourceHandler();
            }
            else if (source is FileImageSource)
            {
                returnValue = new FileImageSourceHandler();
            }
            else if (source is StreamImageSource)
            {
                returnValue = new StreamImagesourceHandler();
            }
            else if (source is SKImageImageSource)
            {
                returnValue = new SKImageSourceHandler();
            }
            return returnValue;
        }
    }
}
