// Stand-in for Plugin.Media.Abstractions: the options of the camera and photo library and the
// photo file they give.
using System;
using System.IO;

namespace Plugin.Media.Abstractions
{
	public enum PhotoSize
	{
		Medium,
		MaxWidthHeight
	}

	public enum CameraDevice
	{
		Rear
	}

	public class PickMediaOptions
	{
		public PhotoSize PhotoSize { get; set; }
	}

	public class StoreCameraMediaOptions
	{
		public string Directory { get; set; }

		public bool SaveToAlbum { get; set; }

		public int CompressionQuality { get; set; }

		public int CustomPhotoSize { get; set; }

		public PhotoSize PhotoSize { get; set; }

		public int? MaxWidthHeight { get; set; }

		public CameraDevice DefaultCamera { get; set; }
	}

	/// <summary>
	/// A photo on disk.
	/// </summary>
	public class MediaFile : IDisposable
	{
		readonly string _path;

		public MediaFile(string path)
		{
			_path = path;
		}

		/// <summary>
		/// The photo's stream; the photos given here are stored upright, so there is nothing to
		/// turn. The stream outlives Dispose.
		/// </summary>
		public Stream GetStreamWithImageRotatedForExternalStorage()
		{
			return File.OpenRead(_path);
		}

		public void Dispose()
		{
		}
	}
}
