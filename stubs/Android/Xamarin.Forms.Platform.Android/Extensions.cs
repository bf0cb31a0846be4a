// Stand-in for Xamarin.Forms.Platform.Android's ColorExtensions.ToAndroid and ContextExtensions.ToPixels.
using System;
using Android.Content;

namespace Xamarin.Forms.Platform.Android
{
	public static class ColorExtensions
	{
		public static global::Android.Graphics.Color ToAndroid(this Color self)
		{
			return new global::Android.Graphics.Color((byte)(byte.MaxValue * self.R), (byte)(byte.MaxValue * self.G), (byte)(byte.MaxValue * self.B), (byte)(byte.MaxValue * self.A));
		}

	}

	public static class ContextExtensions
	{
		/// <summary>Device-independent units to pixels at the context's display density.</summary>
		public static float ToPixels(this Context self, double dp)
		{
			return (float)Math.Ceiling(dp * self.Resources.DisplayMetrics.Density);
		}
	}
}
