// Stand-in for SkiaSharp.Views.Forms SKCanvasView: a view that draws through PaintSurface into a
// real SkiaSharp surface of its size, and passes on the touches sent to it.
using System;
using SkiaSharp;
using Xamarin.Forms;

namespace SkiaSharp.Views.Forms
{
	public class SKCanvasView : View
	{
		public bool EnableTouchEvents { get; set; }

		public event EventHandler<SKPaintSurfaceEventArgs> PaintSurface;

		public event EventHandler<SKTouchEventArgs> Touch;

		/// <summary>
		/// Draws the view again: raises PaintSurface with a new surface of the view's size (at
		/// least 1x1 pixels), in Android's RGBA byte order.
		/// </summary>
		public void InvalidateSurface()
		{
			var info = new SKImageInfo(Math.Max(1, (int)Width), Math.Max(1, (int)Height), SKColorType.Rgba8888, SKAlphaType.Premul);
			using (var surface = SKSurface.Create(info))
			{
				PaintSurface?.Invoke(this, new SKPaintSurfaceEventArgs(surface, info));
			}
		}

		/// <summary>
		/// Delivers a touch on the view (from the device), when touch events are enabled.
		/// </summary>
		public void SendTouch(SKTouchEventArgs e)
		{
			if (EnableTouchEvents)
			{
				Touch?.Invoke(this, e);
			}
		}

		/// <summary>
		/// The view is drawn each time it gets a new size, as on the device.
		/// </summary>
		protected override void OnSizeAllocated(double width, double height)
		{
			base.OnSizeAllocated(width, height);
			InvalidateSurface();
		}
	}

	public class SKPaintSurfaceEventArgs : EventArgs
	{
		public SKPaintSurfaceEventArgs(SKSurface surface, SKImageInfo info)
		{
			Surface = surface;
			Info = info;
		}

		public SKSurface Surface { get; }

		public SKImageInfo Info { get; }
	}

	public enum SKTouchAction
	{
		Pressed,
		Released
	}

	public class SKTouchEventArgs : EventArgs
	{
		public SKTouchEventArgs(long id, SKTouchAction type, SKPoint location, bool inContact)
		{
			Id = id;
			ActionType = type;
			Location = location;
			InContact = inContact;
		}

		public long Id { get; }

		public SKTouchAction ActionType { get; }

		public SKPoint Location { get; }

		public bool InContact { get; }

		public bool Handled { get; set; }
	}
}
