// Stand-in for Android.Graphics: Color (ARGB), Bitmap (pixels held in a SkiaSharp SKBitmap; Compress encodes with
// SkiaSharp), Canvas (what views draw on; no view draws here), Outline, and the drawables GradientDrawable and Drawable.
using System;
using System.IO;
using SkiaSharp;

namespace Android.Graphics
{
	public struct Color
	{
		public Color(int argb)
		{
			ToArgb = argb;
		}

		public Color(byte r, byte g, byte b, byte a)
		{
			ToArgb = (a << 24) | (r << 16) | (g << 8) | b;
		}

		public int ToArgb { get; }

		public static Color Transparent => new Color(0);

		public static implicit operator int(Color color) => color.ToArgb;
	}

	public class Bitmap : Java.Lang.Object
	{
		public enum CompressFormat
		{
			Jpeg,
		}

		internal Bitmap(SKBitmap pixels)
		{
			Pixels = pixels;
		}

		/// <summary>The pixels, as SkiaSharp holds them.</summary>
		SKBitmap Pixels { get; }

		public bool Compress(CompressFormat format, int quality, Stream stream)
		{
			// The format argument is ignored.
			using (var data = Pixels.Encode(SKEncodedImageFormat.Jpeg, quality))
			{
				if (data == null)
					return false;
				data.SaveTo(stream);
				return true;
			}
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
				Pixels.Dispose();
		}
	}

	public static class BitmapFactory
	{
		public static Bitmap DecodeStream(Stream stream)
		{
			var pixels = SKBitmap.Decode(stream);
			return pixels == null ? null : new Bitmap(pixels);
		}

		public static Bitmap DecodeFile(string path)
		{
			// A missing file throws here, while Android's decodeFile returns null.
			using (var stream = File.OpenRead(path))
				return DecodeStream(stream);
		}
	}

	public class Canvas : Java.Lang.Object
	{
	}

	public class Outline : Java.Lang.Object
	{
		public SKRect Rect { get; private set; }

		public float Radius { get; private set; }

		public void SetRoundRect(int left, int top, int right, int bottom, float radius)
		{
			Rect = new SKRect(left, top, right, bottom);
			Radius = radius;
		}
	}
}

namespace Android.Graphics.Drawables
{
	public class Drawable : Java.Lang.Object
	{
	}

	public class GradientDrawable : Drawable
	{
		public Color Color { get; private set; }

		public float[] CornerRadii { get; private set; }

		public void SetColor(Color color) => Color = color;

		public void SetCornerRadii(float[] radii)
		{
			// Android keeps a short array and fails only when it is drawn, while this stub throws
			// at once.
			if (radii != null && radii.Length < 8)
				throw new ArgumentException("radii[] needs 8 values");
			CornerRadii = radii;
		}
	}
}
