/*
 * Decodes a photo once, fits it centred on a Skia canvas and lets the user tap a point whose pixel
 * colour is matched by ColorTools and shown on the large colour card. Each paint rescales the
 * bitmap only when the canvas size changes, samples the point from the resized bitmap's raw bytes
 * and draws the image with a marker circle. Touches inside the drawn image move the point and
 * request a repaint, so Resize must have run before any sampling.
 */
using System;

using Xamarin.Forms;
using SkiaSharp;
using SkiaSharp.Views.Forms;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using Plugin.Media.Abstractions;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using Primer.Xamarin.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using Primer.Xamarin.Helpers;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.MatchFromPhoto
{
    public partial class PickColorPage : BasePage
    {
		private SKBitmap _SKImageBitmap;
		private SKBitmap _ResizedBitmap;
		private RawData _ResizedRawData;
		private SKRect _ResizedRect;
		private SKPoint _TouchPoint = new SKPoint(0, 0);
		private int _CanvasWidth;
		private int _CanvasHeight;
		private string _FromPoint;

		public PickColorPage(MediaFile file, string fromPoint)
        {
            InitializeComponent();

			_FromPoint = fromPoint;

            // The rotated stream is taken before the media file is disposed, and the full-size
            // bitmap is kept to rescale from on later size changes.
            var str = file.GetStreamWithImageRotatedForExternalStorage();
			file.Dispose();
			SKManagedStream skStream = new SKManagedStream(str);
			_SKImageBitmap = SKBitmap.Decode(skStream);
		}

		void canvasView_PaintSurface(object sender, SkiaSharp.Views.Forms.SKPaintSurfaceEventArgs e)
		{
			var skSurface = e.Surface;
			var skCanvas = skSurface.Canvas;
			skCanvas.Clear();

			// A new canvas size rebuilds the bitmap, raw data and rect, and resets the point so
			// the check below re-centres it.
			if (_CanvasWidth != e.Info.Width || _CanvasHeight != e.Info.Height)
			{
				Resize(e.Info);
				_TouchPoint = new SKPoint(0, 0);
			}

			// (0,0) serves as "no point yet", so a fresh or resized canvas samples its centre.
			if(_TouchPoint.IsEmpty)
            {
				_TouchPoint = new SKPoint { X = e.Info.Width / 2, Y = e.Info.Height / 2 };
			}

			var skPixelColor = GetPixelColor();
			var match = ColorTools.GetDRAREBEXColorMatchForPixelColor(skPixelColor);
			var drarebexMatch = match.Item1;
			var deltaE = match.Item2;

			// With a negative ColorID the card keeps its previous binding context.
			if (drarebexMatch.ColorID >= 0)
			{
				largeColorCard.BindingContext = new LargeColorCardViewModel(drarebexMatch, $"FromMatch{_FromPoint}", deltaE, true);
			}

			var outlinePaint = new SKPaint
			{
				Style = SKPaintStyle.Fill,
				Color = skPixelColor
			};

			var circlePaint = new SKPaint
			{
				Style = SKPaintStyle.Stroke,
				Color = drarebexMatch != null ? drarebexMatch.FontColor.ToSKColor() : StyleHelper.TryGetColor(StyleConstants.PmrColorNeutralBlack).ToSKColor(),
				StrokeWidth = 10
			};

			// For example, an 810 px wide bitmap gives a radius of 40.
			int radius = _ResizedBitmap.Width / 20;

			skCanvas.DrawBitmap(_ResizedBitmap, _ResizedRect.Left, _ResizedRect.Top);

			// The 10 px stroke is centred on the radius, and the fill drawn next covers its inner
			// 5 px, leaving an outer ring around the sampled colour.
			skCanvas.DrawCircle(_TouchPoint, radius, circlePaint);
			skCanvas.DrawCircle(_TouchPoint, radius, outlinePaint);
		}

		private void Resize(SKImageInfo info)
		{
			_ResizedBitmap = Get_ResizedBitmap(info);
			_ResizedRawData = ColorTools.GetRawImage(_ResizedBitmap);
			// Integer offsets centre the bitmap, e.g. (1920 - 810) / 2 = 555 from the top.
			_ResizedRect = new SKRect
			{
				Size = new SKSize(_ResizedBitmap.Width, _ResizedBitmap.Height),
				Top = (info.Height - _ResizedBitmap.Height) / 2,
				Left = (info.Width - _ResizedBitmap.Width) / 2
			};

			_CanvasWidth = info.Width;
			_CanvasHeight = info.Height;
		}

		/// <summary>
		/// Scales along the axis with the larger size difference, and switches to the other axis if
		/// the result overflows. E.g. a 4000x3000 photo on a 1080x1920 canvas: width differs more,
		/// scale 0.27, height 810 fits, giving 1080x810.
		/// </summary>
		SKBitmap Get_ResizedBitmap(SKImageInfo info)
		{
			var resizeScale = new SKImageInfo(info.Width, info.Height, info.ColorType, info.AlphaType, info.ColorSpace);

			if (Math.Abs(_SKImageBitmap.Width - info.Width) > Math.Abs(_SKImageBitmap.Height - info.Height))
			{
				double scale = ((double)info.Width) / ((double)_SKImageBitmap.Width);
				int newHeight = (int)Math.Floor((_SKImageBitmap.Height * scale));

				if (newHeight > resizeScale.Height)
				{
					scale = ((double)info.Height) / ((double)_SKImageBitmap.Height);
					int newWidth = (int)Math.Floor((_SKImageBitmap.Width * scale));
					resizeScale.Width = newWidth;
				}
				else
				{
					resizeScale.Height = newHeight;
				}
			}
			else
			{
				double scale = ((double)info.Height) / ((double)_SKImageBitmap.Height);
				int newWidth = (int)Math.Floor((_SKImageBitmap.Width * scale));

				if (newWidth > resizeScale.Width)
				{
					scale = ((double)info.Width) / ((double)_SKImageBitmap.Width);
					int newHeight = (int)Math.Floor((_SKImageBitmap.Height * scale));
					resizeScale.Height = newHeight;
				}
				else
				{
					resizeScale.Width = newWidth;
				}
			}

			return _SKImageBitmap.Resize(resizeScale, SKFilterQuality.High);
		}


		SKColor GetPixelColor()
		{
			var resizedX = _TouchPoint.X - _ResizedRect.Left;
			var resizedY = _TouchPoint.Y - _ResizedRect.Top;
			// Row times stride plus column times channel count; the first three bytes there are
			// read as red, green and blue.
			long index = ((int)resizedY * _ResizedRawData.Stride + (int)resizedX * _ResizedRawData.ChannelCount);
			var red = _ResizedRawData.ImageBuffer[index];
			var green = _ResizedRawData.ImageBuffer[index + 1];
			var blue = _ResizedRawData.ImageBuffer[index + 2];
			return new SKColor(red, green, blue);
		}

		private void Handle_Touch(object sender, SkiaSharp.Views.Forms.SKTouchEventArgs e)
		{
			// Marking the touch handled lets the view keep delivering later touch actions such as
			// drags.
			e.Handled = true;
			// Half-open bounds keep the point inside the resized bitmap, so the buffer index in
			// GetPixelColor stays in range.
			if (e.Location.X >= _ResizedRect.Left && e.Location.X < _ResizedBitmap.Width + _ResizedRect.Left && e.Location.Y >= _ResizedRect.Top && e.Location.Y < _ResizedBitmap.Height + _ResizedRect.Top)
			{
				_TouchPoint = new SKPoint { X = e.Location.X, Y = e.Location.Y };
				canvasView.InvalidateSurface();
			}
		}
	}
}
