// Stand-in for Android.Graphics: Color (ARGB), Bitmap (pixels held in a SkiaSharp SKBitmap; Compress encodes with
// SkiaSharp), Canvas (draws into a bitmap through SkiaSharp), Outline, and the drawables GradientDrawable and Drawable.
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

		public byte A => (byte)((ToArgb >> 24) & 0xff);

		public byte R => (byte)((ToArgb >> 16) & 0xff);

		public byte G => (byte)((ToArgb >> 8) & 0xff);

		public byte B => (byte)(ToArgb & 0xff);

		public static Color Transparent => new Color(0);

		public static Color Black => new Color(0, 0, 0, 255);

		public static Color White => new Color(255, 255, 255, 255);

		public static Color Argb(int alpha, int red, int green, int blue) => new Color((byte)red, (byte)green, (byte)blue, (byte)alpha);

		public static implicit operator int(Color color) => color.ToArgb;

		public override string ToString() => "#" + ((uint)ToArgb).ToString("X8");
	}

	public class Bitmap : Java.Lang.Object
	{
		public enum CompressFormat
		{
			Jpeg,
			Png,
			Webp,
		}

		internal Bitmap(SKBitmap pixels)
		{
			Pixels = pixels;
		}

		/// <summary>The pixels, as SkiaSharp holds them.</summary>
		public SKBitmap Pixels { get; }

		public int Width => Pixels.Width;

		public int Height => Pixels.Height;

		public static Bitmap CreateBitmap(int width, int height) => new Bitmap(new SKBitmap(width, height));

		public bool Compress(CompressFormat format, int quality, Stream stream)
		{
			var skFormat = format == CompressFormat.Png ? SKEncodedImageFormat.Png : format == CompressFormat.Webp ? SKEncodedImageFormat.Webp : SKEncodedImageFormat.Jpeg;
			using (var data = Pixels.Encode(skFormat, quality))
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
			using (var stream = File.OpenRead(path))
				return DecodeStream(stream);
		}
	}

	public class Canvas : Java.Lang.Object
	{
		public Canvas(Bitmap bitmap)
		{
			Surface = new SKCanvas(bitmap.Pixels);
		}

		public SKCanvas Surface { get; }

		public void DrawColor(Color color) => Surface.Clear(new SKColor((uint)color.ToArgb));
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

	public class ColorDrawable : Drawable
	{
		public ColorDrawable(Color color)
		{
			Color = color;
		}

		public Color Color { get; set; }
	}

	public class GradientDrawable : Drawable
	{
		public Color Color { get; private set; }

		public float[] CornerRadii { get; private set; }

		public float CornerRadius { get; set; }

		public void SetColor(Color color) => Color = color;

		public void SetCornerRadii(float[] radii)
		{
			if (radii != null && radii.Length < 8)
				throw new ArgumentException("radii[] needs 8 values");
			CornerRadii = radii;
		}
	}
}
