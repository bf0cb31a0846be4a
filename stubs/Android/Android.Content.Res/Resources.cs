// Stand-in for Android.Content.Res.Resources, AssetManager and ColorStateList: the phone's display metrics,
// the app's assets (files in an Assets folder beside the app) and colour lists.
using System;
using System.IO;
using Android.Util;

namespace Android.Content.Res
{
	public class Resources : Java.Lang.Object
	{
		public class NotFoundException : Exception
		{
			public NotFoundException(string message) : base(message)
			{
			}
		}

		public DisplayMetrics DisplayMetrics { get; } = new DisplayMetrics
		{
			Density = (float)Xamarin.Forms.Platform.Android.AndroidDeviceInfo.Density,
		};
	}

	public class AssetManager : Java.Lang.Object
	{
		public Stream Open(string fileName)
		{
			var path = Path.Combine(AppContext.BaseDirectory, "Assets", fileName);
			if (!File.Exists(path))
				throw new Java.IO.FileNotFoundException(fileName);
			return File.OpenRead(path);
		}
	}

	public class ColorStateList : Java.Lang.Object
	{
		public ColorStateList(Graphics.Color defaultColor)
		{
			DefaultColor = defaultColor;
		}

		public Graphics.Color DefaultColor { get; }

		public static ColorStateList ValueOf(Graphics.Color color) => new ColorStateList(color);
	}
}

namespace Android.Util
{
	public class DisplayMetrics : Java.Lang.Object
	{
		public float Density { get; set; }
	}
}
