// Stand-in for SkiaSharp.Views.Forms Extensions and SKImageImageSource: colour conversion and an
// image source holding a SkiaSharp image.
using SkiaSharp;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
	public static class Extensions
	{
		public static SKColor ToSKColor(this Color color)
		{
			return new SKColor((byte)(color.R * 255), (byte)(color.G * 255), (byte)(color.B * 255), (byte)(color.A * 255));
		}
	}

	public sealed class SKImageImageSource : ImageSource
	{
		public SKImage Image { get; set; }

		public override bool IsEmpty => Image == null;
	}
}
