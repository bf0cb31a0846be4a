/*
 * Renders a share picture for one paint color as an SKImage, in three layouts: a square generic
 * one, a tall Pinterest one and a wide Facebook one. Each Make method fills a new surface with the
 * swatch color, draws a room picture into a layout-specific rectangle, places a logo bitmap from
 * an embedded resource at the top, writes the color name and number in the swatch's font color,
 * and then snapshots the surface. The name and number are looked up once, in the constructor, from
 * the global color store. The two text paints are instance state that each Make method resizes and
 * recolors just before drawing text.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using Xamarin.Forms;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{
    public class ShareImageHelper
    {
        #region Private Static Constant Objects

        /// <summary>
        /// Left text offset for the Pinterest layout, and also the extra slack SplitLines adds to
        /// the name width before deciding to break it word by word.
        /// </summary>
        private const int GENERAL_TEXT_PADDING = 40;

        private const int GENERIC_TOTAL_WIDTH = 1080;

        private const int GENERIC_TOTAL_HEIGHT = 1080;

        private const int GENERIC_IMAGE_HEGHT = 780;

        /// <summary>
        /// Assigned to textTopPadding in MakeGenericShareImage, which passes it as DrawText's left
        /// argument.
        /// </summary>
        private const int GENERIC_TEXT_LEFT_PADDING = 290;

        private const int PINTEREST_TOTAL_WIDTH = 1080;

        private const int PINTEREST_TOTAL_HEIGHT = 1620;

        private const int PINTEREST_IMAGE_HEIGHT = 780;

        private const int FACEBOOK_TOTAL_WIDTH = 1200;

        private const int FACEBOOK_TOTAL_HEIGHT = 630;

        private const int FACEBOOK_IMAGE_WIDTH = 872;

        private SwipableColor _SwipableColor { get; set; }

        private int _PhotoIndex { get; set; }

        private string _ColorName { get; set; }

        private string _ColorId { get; set; }

        public ShareImageHelper(SwipableColor swipableColor, int photoIndex) {
            _PhotoIndex = photoIndex;
            _SwipableColor = swipableColor;
              // Both values stay null when no color in the store has this ColorID; every Make
              // method calls ToUpper on the name, so drawing needs a match.
              _ColorName = Globals.DataStore.AllColors.FirstOrDefault(c => c.ColorID == _SwipableColor.ColorID)?.ColorName;
              _ColorId = Globals.DataStore.AllColors.FirstOrDefault(c => c.ColorID == _SwipableColor.ColorID)?.ColorNumber;
        }

        #endregion

        #region Private Static Nonconstant Objects

        /// <summary>
        /// These paints are reused across calls: each Make method sets TextSize and Color before
        /// DrawText, so the values set here are only defaults.
        /// </summary>
        private SKPaint _ColorNamePaint = new SKPaint {
            FilterQuality = SKFilterQuality.High,
            Style = SKPaintStyle.Fill,
            TextSize = 60,
        };

        private SKPaint _ColorIdPaint = new SKPaint {
            FilterQuality = SKFilterQuality.High,
            Style = SKPaintStyle.Fill,
            TextSize = 60,
            FakeBoldText = true,
        };


        #endregion

        #region Public Methods

        public SKImage MakeFacebookShareImage() {
            int imageTotalWidth = FACEBOOK_TOTAL_WIDTH;
            int imageTotalHeight = FACEBOOK_TOTAL_HEIGHT;
            int imageWidth = FACEBOOK_IMAGE_WIDTH;
            // The room fills the right-hand part of the canvas: 1200 - 872 = 328, so the left 328
            // px are left for the logo and text, and 328 is also the wrap width passed to
            // DrawText.
            var imageLeft = imageTotalWidth - imageWidth;
            var textLeftPadding = 30;
            // 630 * 0.35 = 220.5, which Convert.ToInt32 rounds to the even value 220.
            var textTopPadding = Convert.ToInt32((imageTotalHeight) * 0.35);
            var logoLeftPading = textLeftPadding / 3 * 2;

            // The edges assigned after Size decide the final rect, here x 328..1200 by y 0..630.
            var imageRect = new SKRect {
                Size = new SKSize(imageWidth, imageTotalHeight),
                Top = 0,
                Bottom = imageTotalHeight,
                Left = imageLeft,
                Right = imageTotalWidth
            };

            SKImage shareImage = null;

            using (var surface = SKSurface.Create(new SKImageInfo(imageTotalWidth, imageTotalHeight))) {
                var canvas = surface.Canvas;
                canvas.Clear(SKColors.Transparent);

                // Covers the whole canvas with the swatch color, so the transparent clear only
                // matters where nothing is drawn on top.
                var whitePain = new SKPaint {
                    Color = _SwipableColor.Color.ToSKColor()
                };


                canvas.DrawRect(0, 0, imageTotalWidth, imageTotalHeight, whitePain);

                // Draw order matters: the room is painted over the fill, and the logo and text
                // after it stay on top.
                DrawRoomOnCanvas(canvas, imageRect);
                DrawLogoOnCanvas(ShareImagePlatform.Facebook, canvas, 0, logoLeftPading);

                // Facebook uses smaller text than the other layouts so the name fits in the 328 px
                // column.
                _ColorNamePaint.TextSize = 30;
                _ColorNamePaint.Color = _SwipableColor.FontColor.ToSKColor();
                _ColorIdPaint.TextSize = 24;
                _ColorIdPaint.Color = _ColorNamePaint.Color;

                var textRect = DrawText(canvas, _ColorName.ToUpper(), _ColorId, _ColorNamePaint, _ColorIdPaint, textLeftPadding, textTopPadding, imageLeft);
                // The snapshot is taken inside the using block, before the surface is disposed.
                shareImage = surface.Snapshot();
            }
            return shareImage;
        }

        public SKImage MakePinterestShareImage() {

            int imageTotalWidth = PINTEREST_TOTAL_WIDTH;
            int imageTotalHeight = PINTEREST_TOTAL_HEIGHT;
            int imageHeight = PINTEREST_IMAGE_HEIGHT;
            // Centers the room vertically: (1620 - 780) / 2 = 420, so it spans y 420..1200.
            var imageTop = (imageTotalHeight - imageHeight) / 2;
            var textLeftPadding = GENERAL_TEXT_PADDING;
            // 40 + (1620 - 420) = 1240, placing the text block 40 px below the room's bottom edge
            // of 1200.
            var textTopPadding = textLeftPadding + (imageTotalHeight - imageTop);
            var logoLeftPading = 445;

            var imageRect = new SKRect {
                Size = new SKSize(imageTotalWidth, imageHeight),
                Top = imageTop,
                Bottom = imageTop + imageHeight,
                Left = 0,
                Right = imageTotalWidth
            };

            SKImage shareImage = null;

            using (var surface = SKSurface.Create(new SKImageInfo(imageTotalWidth, imageTotalHeight))) {
                var canvas = surface.Canvas;
                canvas.Clear(SKColors.Transparent);

                var whitePain = new SKPaint {
                    Color = _SwipableColor.Color.ToSKColor()
                };


                canvas.DrawRect(0, 0, imageTotalWidth, imageTotalHeight, whitePain);


                DrawRoomOnCanvas(canvas, imageRect);
                DrawLogoOnCanvas(ShareImagePlatform.Pinterest, canvas, 0, logoLeftPading);

                _ColorNamePaint.TextSize = 48;
                _ColorNamePaint.Color = _SwipableColor.FontColor.ToSKColor();
                _ColorIdPaint.TextSize = 30;
                _ColorIdPaint.Color = _ColorNamePaint.Color;

                var textRect = DrawText(canvas, _ColorName.ToUpper(), _ColorId, _ColorNamePaint, _ColorIdPaint, textLeftPadding, textTopPadding, imageTotalWidth);
                shareImage = surface.Snapshot();
            }
            return shareImage;
        }

        public SKImage MakeGenericShareImage() {
            int imageTotalWidth = GENERIC_TOTAL_WIDTH;
            int imageTotalHeight = GENERIC_TOTAL_HEIGHT;
            int imageHeight = GENERIC_IMAGE_HEGHT;
            // 1080 - 780 = 300, so the room occupies the lower part, y 300..1080, and the logo and
            // text sit above it.
            var imageTop = imageTotalHeight - imageHeight;
            var textLeftPadding = GENERAL_TEXT_PADDING;
            var textTopPadding = GENERIC_TEXT_LEFT_PADDING;
            var imageWidth = imageTotalWidth;
            var logoLeftPading = 70;

            var imageRect = new SKRect {
                Size = new SKSize(imageWidth, imageHeight),
                Top = imageTop,
                Bottom = imageTotalHeight,
                Left = 0,
                Right = imageWidth
            };

            SKImage shareImage = null;

            using (var surface = SKSurface.Create(new SKImageInfo(imageTotalWidth, imageTotalHeight))) {
                var canvas = surface.Canvas;
                canvas.Clear(SKColors.Transparent);

                var whitePain = new SKPaint {
                    Color = _SwipableColor.Color.ToSKColor()
                };


                canvas.DrawRect(0, 0, imageTotalWidth, imageTotalHeight, whitePain);

                DrawRoomOnCanvas(canvas, imageRect);
                DrawLogoOnCanvas(ShareImagePlatform.Generic, canvas, 0, logoLeftPading);

                _ColorNamePaint.TextSize = 48;
                _ColorNamePaint.Color = _SwipableColor.FontColor.ToSKColor();
                _ColorIdPaint.TextSize = 32;
                _ColorIdPaint.Color = _ColorNamePaint.Color;

                // Here DrawText receives left = 290 and top = 40, so a one-line name has its
                // baseline at 40 + 48 * 1.2 = 97.6 and the number follows at 155.2.
                var textRect = DrawText(canvas, _ColorName.ToUpper(), _ColorId, _ColorNamePaint, _ColorIdPaint, textTopPadding, textLeftPadding, imageTotalWidth);
                shareImage = surface.Snapshot();
            }
            return shareImage;
        }

        #endregion

        #region Private Common Static Methods

        /// <summary>
        /// Spacing derives from the name paint only: at TextSize 48 each step is 57.6 px, and the
        /// number line uses that same step even though its own text is smaller.
        /// </summary>
        private int DrawText(SKCanvas canvas, string nameText, string idText, SKPaint paint, SKPaint idPaint, int left, int top, int width) {

            float spacingRatio = 1.2f;
            float spacing = paint.TextSize * spacingRatio;
            var lines = SplitLines(nameText, paint, width);
            var y = (float)top;

            foreach (var line in lines) {
                // y advances before each draw because canvas text is placed by its baseline, so
                // the first line sits one step below top.
                y += spacing;
                canvas.DrawText(line.Value, left, y, paint);
            }

            y += spacing;
            canvas.DrawText(idText, left, y, idPaint);
            // Returns the number line's baseline, rounded, which marks the bottom of the text
            // block.
            return Convert.ToInt32(y);
        }

        private void DrawLogoOnCanvas(ShareImagePlatform shareImagePlatform, SKCanvas canvas, int logoTopPadding, int logoLeftPadding) {
            var logoBitmap = GetLogoBitmap(shareImagePlatform);
            var logoTop = logoTopPadding;
            var logoLeft = logoLeftPadding;
            var width = Convert.ToInt32(logoBitmap.Width);
            var height = Convert.ToInt32(logoBitmap.Height);
            // The rect keeps the bitmap's own pixel size; its bottom is the bitmap height instead
            // of top plus height, which lines up because each caller passes a top of 0.
            canvas.DrawBitmap(logoBitmap, new SKRect {
                Top = logoTop,
                Left = logoLeft,
                Right = width + logoLeft,
                Bottom = height
            });
            logoBitmap.Dispose();
        }

        /// <summary>
        /// Facebook gets its own logo resource, and every other platform shares one; the constant
        /// is used as the manifest resource name in this class's assembly, and the caller owns and
        /// disposes the returned bitmap.
        /// </summary>
        private SKBitmap GetLogoBitmap(ShareImagePlatform platform) {
            string strFileName = string.Empty;
            if (platform == ShareImagePlatform.Facebook) {
                strFileName = AppConstants.ShareLogoBlackFB;
            } else {
                strFileName = AppConstants.ShareLogoBlack;
            }
            var bitmap = SKBitmap.Decode(strFileName);
            var assembly = GetType().GetTypeInfo().Assembly;
            using (var stream = assembly.GetManifestResourceStream(strFileName)) {

                // By Stream
                var mybitmap = SKBitmap.Decode(stream);
                return mybitmap;
            }
        }

        /// <summary>
        /// The room image is scaled into rect with high filter quality; when GetRoomImage returns
        /// null nothing is drawn, and the layout keeps the plain swatch fill.
        /// </summary>
        private void DrawRoomOnCanvas(SKCanvas canvas, SKRect rect) {
            var img = GetRoomImage();
            if (img == null) {
                return;
            }
            var paint = new SKPaint {
                FilterQuality = SKFilterQuality.High
            };
            canvas.DrawImage(img, rect, paint);
            img.Dispose();
        }

        #endregion

        #region Public Static Methods
        /// <summary>
        /// Builds a room image from the swatch's RGB values and the photo index only when the
        /// swatch has no ImageSource; otherwise it returns null.
        /// </summary>
        public SKImage GetRoomImage() {
            if (_SwipableColor?.ImageSource == null) {
                return ColorTools.CreateImage(_SwipableColor.R, _SwipableColor.G, _SwipableColor.B, _PhotoIndex);
            }
            else {
                return null;
            }
        }
        #endregion


        #region Private Static Methods

        /// <summary>
        /// Wraps text into lines no wider than maxWidth, measured with the given paint; every Line
        /// value ends with a trailing space, and Width includes the space widths.
        /// </summary>
        private static Line[] SplitLines(string text, SKPaint paint, float maxWidth) {
            var spaceWidth = paint.MeasureText(" ");

            var t = text;
            var w = paint.MeasureText(t);
            // When a multi-word name plus 40 px slack is too wide, every space becomes a newline,
            // putting each word on its own line; a single word is never broken.
            if (t.Contains(" ") && (w + GENERAL_TEXT_PADDING) > maxWidth) {
                t = t.Replace(' ', '\n');
            }

            var allLines =
                t.Split('\n')
                .SelectMany(line => {
                    var lines = new List<Line>();
                    // StringSplitOptions.None keeps empty entries, so two spaces in a row produce
                    // an empty word that still adds one space width.
                    var words = line.Split(new[] { " " }, StringSplitOptions.None);
                    StringBuilder lineBuilder = new StringBuilder();
                    var widthLeft = 0f;


                    foreach (var word in words) {
                        var width = paint.MeasureText(word);
                        var widthSpace = width + spaceWidth;
                        var test = word + " ";
                        // Greedy wrap: a word that would pass maxWidth starts a new line; if the
                        // very first word is already too wide, an empty Line is emitted before it.
                        if (widthLeft + width > maxWidth) {
                            lines.Add(new Line { Value = lineBuilder.ToString(), Width = widthLeft });
                            lineBuilder = new StringBuilder(test);
                            widthLeft = widthSpace;
                        }
                        else {
                            lineBuilder.Append(test);
                            widthLeft += widthSpace;
                        }
                    }
                    // Flushes the last partial line, so every segment yields at least one Line,
                    // even when it is empty.
                    lines.Add(new Line { Value = lineBuilder.ToString(), Width = widthLeft });


                    return lines.ToArray();
                });

            return allLines.ToArray();
        }

        #endregion

        #region Classes

        /// <summary>
        /// One wrapped line of text and its measured width; DrawText reads only Value.
        /// </summary>
        public class Line {
            public string Value { get; set; }
            public float Width { get; set; }
        }

        /// <summary>
        /// Only Facebook versus everything else matters, through the logo chosen in GetLogoBitmap.
        /// </summary>
        enum ShareImagePlatform {
            Generic,
            Facebook,
            Pinterest,
        }

        #endregion

    }
}
