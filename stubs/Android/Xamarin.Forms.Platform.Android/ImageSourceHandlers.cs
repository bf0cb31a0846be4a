// Stand-in for Xamarin.Forms.Platform.Android's image source handlers: an ImageSource (uri, file, stream) loaded
// and decoded into an Android Bitmap (decoding by SkiaSharp).
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.Graphics;

namespace Xamarin.Forms.Platform.Android
{
	public interface IImageSourceHandler : IRegisterable
	{
		Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken));
	}

	public sealed class FileImageSourceHandler : IImageSourceHandler
	{
		/// <summary>A file path, absolute or relative to the app data folder, else an image shipped beside the app.</summary>
		public Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
		{
			var file = (imagesource as FileImageSource)?.File;
			if (string.IsNullOrEmpty(file))
				return Task.FromResult<Bitmap>(null);
			foreach (var path in new[] { file, System.IO.Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, file), System.IO.Path.Combine(AppContext.BaseDirectory, file) })
				if (File.Exists(path))
					return Task.FromResult(BitmapFactory.DecodeFile(path));
			return Task.FromResult<Bitmap>(null);
		}
	}

	public sealed class StreamImagesourceHandler : IImageSourceHandler
	{
		public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
		{
			if (!(imagesource is StreamImageSource streamSource) || streamSource.Stream == null)
				return null;
			using (var stream = await streamSource.Stream(cancelationToken).ConfigureAwait(false))
				return stream == null ? null : BitmapFactory.DecodeStream(stream);
		}
	}

	public sealed class ImageLoaderSourceHandler : IImageSourceHandler
	{
		/// <summary>Downloads through the platform services (Device.PlatformServices.GetStreamAsync).</summary>
		public async Task<Bitmap> LoadImageAsync(ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
		{
			var uri = (imagesource as UriImageSource)?.Uri;
			if (uri == null)
				return null;
			using (var stream = await Device.PlatformServices.GetStreamAsync(uri, cancelationToken).ConfigureAwait(false))
				return stream == null ? null : BitmapFactory.DecodeStream(stream);
		}
	}
}

namespace SkiaSharp.Views.Forms
{
	/// <summary>Stand-in for SkiaSharp.Views.Forms' Android SKImageSourceHandler: an SKImageImageSource as an Android Bitmap.</summary>
	public sealed class SKImageSourceHandler : Xamarin.Forms.Platform.Android.IImageSourceHandler
	{
		public Task<Bitmap> LoadImageAsync(Xamarin.Forms.ImageSource imagesource, Context context, CancellationToken cancelationToken = default(CancellationToken))
		{
			var image = (imagesource as SKImageImageSource)?.Image;
			return Task.FromResult(image == null ? null : new Bitmap(SKBitmap.FromImage(image)));
		}
	}
}
