// Stand-in for Plugin.Media CrossMedia (the device's camera and photo library): the photo taken
// or picked is the image file named by the MEDIA_PHOTO_FILE setting; without it (or when the file
// is missing) the user cancelled and the result is null.
using System;
using System.IO;
using System.Threading.Tasks;
using Plugin.Media.Abstractions;

namespace Plugin.Media
{
	public static class CrossMedia
	{
		public static MediaImplementation Current { get; } = new MediaImplementation();
	}

	public class MediaImplementation
	{
		public bool IsCameraAvailable => true;

		public bool IsTakePhotoSupported => true;

		public bool IsPickPhotoSupported => true;

		public Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options)
		{
			return Task.FromResult(GivenPhoto("TakePhoto"));
		}

		public Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null)
		{
			return Task.FromResult(GivenPhoto("PickPhoto"));
		}

		static MediaFile GivenPhoto(string action)
		{
			var path = Environment.GetEnvironmentVariable("MEDIA_PHOTO_FILE");
			if (string.IsNullOrEmpty(path) || !File.Exists(path))
			{
				Console.WriteLine($"Media: {action} cancelled");
				return null;
			}
			Console.WriteLine($"Media: {action} {path}");
			return new MediaFile(Path.GetFullPath(path));
		}
	}
}
