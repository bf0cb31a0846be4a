// Stand-in for Plugin.Media.Abstractions: the options of the camera and photo library and the
// photo file they give.
using System;
using System.IO;

namespace Plugin.Media.Abstractions
{
	public enum PhotoSize
	{
		Small,
		Medium,
		Large,
		Full,
		Custom,
		MaxWidthHeight
	}

	public enum CameraDevice
	{
		Rear,
		Front
	}

	public class PickMediaOptions
	{
		public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;
	}

	public class StoreCameraMediaOptions
	{
		public string Directory { get; set; }

		public bool SaveToAlbum { get; set; }

		public int CompressionQuality { get; set; } = 100;

		public int CustomPhotoSize { get; set; } = 100;

		public PhotoSize PhotoSize { get; set; } = PhotoSize.Full;

		public int? MaxWidthHeight { get; set; }

		public CameraDevice DefaultCamera { get; set; }
	}

	/// <summary>
	/// A photo on disk; each stream is opened on the file and outlives Dispose.
	/// </summary>
	public class MediaFile : IDisposable
	{
		bool _disposed;

		public MediaFile(string path)
		{
			Path = path;
		}

		public string Path { get; }

		public Stream GetStream()
		{
			if (_disposed)
			{
				throw new ObjectDisposedException(nameof(MediaFile));
			}
			return File.OpenRead(Path);
		}

		/// <summary>
		/// The photo's stream; the photos given here are stored upright, so there is nothing to
		/// turn.
		/// </summary>
		public Stream GetStreamWithImageRotatedForExternalStorage()
		{
			return GetStream();
		}

		public void Dispose()
		{
			_disposed = true;
		}
	}

	public interface IMedia
	{
		bool IsCameraAvailable { get; }

		bool IsTakePhotoSupported { get; }

		bool IsPickPhotoSupported { get; }

		System.Threading.Tasks.Task<MediaFile> TakePhotoAsync(StoreCameraMediaOptions options);

		System.Threading.Tasks.Task<MediaFile> PickPhotoAsync(PickMediaOptions options = null);
	}
}
