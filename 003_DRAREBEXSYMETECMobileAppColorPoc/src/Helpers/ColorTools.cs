/*
 * Recolours the photos in the shared data store's recolouring list and writes them as image files
 * in folders under the user's documents directory, returning the file paths. Each image is
 * recoloured with one colour or a three-colour split, then drawn over its source image at twice
 * the raw size. The image-making methods all build through CreateImage, then prepare the folder
 * with CreateDirectory and write with CreateFile, so any photo index they pass must be valid in
 * that shared list. The colour lookups rank catalogue colours by CIE2000 delta E against a target
 * LAB value. They use a colour reader device's list when a matching device is found and the full
 * colour list otherwise, and SKColor pixels are first converted to LAB under D65.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using DRAREBEX.SYMETEC.MobileApp.Models.Helpers;
using SkiaSharp;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{
    public static class ColorTools
    {
        /// <summary>
        /// Root for every path built here; the folder arguments of CreateDirectory, DeleteDirectory
        /// and CreateFile are all relative to it.
        /// </summary>
        private static string MyDocsDir => Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);

        /// <summary>
        /// This copies Height*Width*4 bytes as R, G, B, A, converting a bitmap in another colour
        /// type first. RowBytes is passed along separately for readers of the buffer.
        /// </summary>
        public static RawData GetRawImage(this SKBitmap bitmap)
        {
            // A bitmap in another colour type is copied to RGBA and the copy is passed back into
            // this method, so the second call takes the RGBA branch; the temporary copy is
            // disposed once its bytes have been returned.
            if (bitmap.ColorType != SKColorType.Rgba8888)
                using (var rgbaBitmap = bitmap.Copy(SKColorType.Rgba8888))
                    return rgbaBitmap.GetRawImage();
            var bitmapPointer = bitmap.GetPixels();
            // Example: a 100 by 50 bitmap gives a 20,000-byte buffer, four bytes per pixel.
            var imageBuffer = new byte[bitmap.Height * bitmap.Width * 4];
            Marshal.Copy(bitmapPointer, imageBuffer, 0, bitmap.Height * bitmap.Width * 4);
            return new RawData(imageBuffer, bitmap.RowBytes, bitmap.Height, bitmap.Width);
        }

        /// <summary>
        /// Writes a solid image of the colour, sized like the first photo in the recolouring list,
        /// as SwatchImage.jpg in TempImages/subFolder and returns its path; with no photos loaded
        /// nothing is drawn and an empty string comes back.
        /// </summary>
        public static string MakeSwatch(ViewColor color, string subFolder)
        {
            // Passing false keeps files already in the folder, so recoloured images written there
            // earlier survive; only the swatch file name is reused.
            CreateDirectory(Path.Combine("TempImages", subFolder), false);
            var imageFile = string.Empty;
            
            if (Globals.DataStore.ImagesForRecoloring.Count > 0)
            {
                var width = Globals.DataStore.ImagesForRecoloring[0].ImageToColor.Width;
                var height = Globals.DataStore.ImagesForRecoloring[0].ImageToColor.Height;
                
                using (var surface = SKSurface.Create(new SKImageInfo(width, height)))
                {
                    using (var canvas = surface.Canvas)
                    {
                        // The three-component SKColor constructor gives an opaque colour, so the
                        // swatch has no transparency.
                        canvas.Clear(new SKColor((byte)color.R, (byte)color.G, (byte)color.B));
                        using (var image = surface.Snapshot())
                        {
                            // JPEG quality 80, the same setting CreateFile uses for its JPEG
                            // branch.
                            using (var data = image.Encode(SKEncodedImageFormat.Jpeg, 80))
                            {
                                var file = Path.Combine(MyDocsDir, Path.Combine("TempImages", subFolder), "SwatchImage.jpg");
                                using (var stream = File.OpenWrite(file))
                                {
                                    data.SaveTo(stream);
                                    imageFile = file;
                                }
                            }
                        }
                    }
                }
            }

            GC.Collect();

            return imageFile;
        }

        /// <summary>
        /// Builds one recoloured image per photo in the recolouring list, then recreates
        /// TempImages/subFolder and writes them; the returned paths follow the order of the photo
        /// list.
        /// </summary>
        public static List<string> MakeImages(Color color, string subFolder, Color thirtyColor = null, Color tenColor = null)
        {            
            //Create Images before overwriting folders
            SKImage[] forstUse = new SKImage[Globals.DataStore.ImagesForRecoloring.Count];
            // Each iteration writes only its own array slot, so the parallel loop needs no locking
            // for the results; CreateImage only reads the shared photo list.
            Parallel.For(0, Globals.DataStore.ImagesForRecoloring.Count, i => {
                // The three-colour composite is used only when the photo has several masks and
                // both extra colours are given; otherwise the main colour is applied to the whole
                // mask.
                if (Globals.DataStore.ImagesForRecoloring[i].HasMultipleMasks && thirtyColor != null && tenColor != null)
                {
                    forstUse[i] = CreateImage(color.RGB, thirtyColor.RGB, tenColor.RGB, i);
                } 
                else
                {
                    forstUse[i] = CreateImage(color.RGB.R, color.RGB.G, color.RGB.B, i);
                }
            });

            //Save new images
            int counter = 0;
            var whatTheUserSees = new List<string>();
            
            // Recreating the folder deletes files left by an earlier call before the new set is
            // written.
            CreateDirectory(Path.Combine("TempImages", subFolder), true);

            foreach (var image in forstUse)
            {
                // The counter is both the photo index and the file name, so file ImageN belongs to
                // photo N and uses that photo's PNG or JPEG choice.
                var imageFile = CreateFile(image, Path.Combine("TempImages", subFolder), counter.ToString(), Globals.DataStore.ImagesForRecoloring[counter].FromPNG);
                whatTheUserSees.Add(imageFile);
                // Each image is disposed straight after it is written, since the caller receives
                // only paths.
                image.Dispose();
                counter++;
            }

            //Collect Garbage
            forstUse = null;
            GC.Collect();
            return whatTheUserSees;
        }

        /// <summary>
        /// Renders one photo and returns its file path. A null colour returns an empty string, and
        /// an index past the end is clamped to the last photo, e.g. index 7 with 3 photos becomes
        /// 2.
        /// </summary>
        public static string MakeSingleImage(Color color, string subFolder, int photoIndex, Color thirtyColor = null, Color tenColor = null)
        {
            if (color == null)
                return string.Empty;

            if (photoIndex >= Globals.DataStore.ImagesForRecoloring.Count())
                photoIndex = Globals.DataStore.ImagesForRecoloring.Count() - 1;

            SKImage image;
            if (Globals.DataStore.ImagesForRecoloring[photoIndex].HasMultipleMasks && thirtyColor != null && tenColor != null)
            {
                image = CreateImage(color.RGB, thirtyColor.RGB, tenColor.RGB, photoIndex);
            }
            else
            {
                image = CreateImage(color.RGB.R, color.RGB.G, color.RGB.B, photoIndex);
            }

            // Recreating deletes every other file in the folder, so afterwards it holds only this
            // photo's image.
            CreateDirectory(Path.Combine("TempImages", subFolder), true);
            string whatTheUserSees = CreateFile(image, Path.Combine("TempImages", subFolder), photoIndex.ToString(),
                Globals.DataStore.ImagesForRecoloring[photoIndex].FromPNG);
            image.Dispose();
            GC.Collect();
            return whatTheUserSees;
        }        

        /// <summary>
        /// Renders the photo in the cart colour into TempImages, names the file after the colour ID
        /// and stores the path on the colour; an index outside the list returns an empty string and
        /// leaves the colour unchanged.
        /// </summary>
        public static string MakeImageForNaming(ViewCartColor color, int photoIndex)
        {
            string whatTheUserSees = string.Empty;
            if (photoIndex < Globals.DataStore.ImagesForRecoloring.Count)
            {

                SKImage image = CreateImage(color.R, color.G, color.B, photoIndex);

                // False keeps other colours' files, since each file is named by its own colour ID
                // and a rerun for the same colour reuses that name.
                CreateDirectory("TempImages", false);
                whatTheUserSees = CreateFile(image, Path.Combine("TempImages"), color.ColorID.ToString(),
                    Globals.DataStore.ImagesForRecoloring[photoIndex].FromPNG);
                color.ImageSource = whatTheUserSees;
                image.Dispose();
                GC.Collect();
            }
            return whatTheUserSees;
        }

        /// <summary>
        /// Same flow as MakeImageForNaming but writes into SwipeImages and returns nothing; the
        /// path is only available afterwards through the colour's ImageSource.
        /// </summary>
        public static void MakeImage(SwipableColor color, int photoIndex = 0)
        {
            if (photoIndex < Globals.DataStore.ImagesForRecoloring.Count)
            {
                SKImage image = CreateImage(color.R, color.G, color.B, photoIndex);

                CreateDirectory("SwipeImages", false);
                string imageFile = CreateFile(image, "SwipeImages", color.ColorID.ToString(), Globals.DataStore.ImagesForRecoloring[photoIndex].FromPNG);
                color.ImageSource = imageFile;
                image.Dispose();
                GC.Collect();
            }
        }

        /// <summary>
        /// Recolours every masked section of the photo with one colour, then draws the source image
        /// and the recoloured layer onto a transparent surface twice the raw width and height; the
        /// caller owns and must dispose the returned image.
        /// </summary>
        public static SKImage CreateImage(int r, int g, int b, int photoIndex)
        {
            //Create Required Raw Images
            RawData recoloredImage = Globals.DataStore.ImagesForRecoloring[photoIndex].ImageToColor.RecoloredAs((byte)r, (byte)g, (byte)b, MaskedSectionToGreyScale.MaskType.All);
            // The source photo is drawn first, underneath, so it shows through wherever the
            // recoloured layer is transparent.
            RawData shadowImage = Globals.DataStore.ImagesForRecoloring[photoIndex].SourceImage;

            // Both bitmaps take the recoloured image's size, and the source buffer is copied into
            // a bitmap of that size.
            SKBitmap recoloredBitmapImage = new SKBitmap(recoloredImage.Width, recoloredImage.Height, SKColorType.Rgba8888, SKAlphaType.Unpremul);
            SKBitmap shadowBitmapImage = new SKBitmap(recoloredImage.Width, recoloredImage.Height, SKColorType.Rgba8888, SKAlphaType.Unpremul);
            
            // Pixel bytes go into unmanaged memory that the bitmap points at, so that memory must
            // stay allocated through every draw and is released by hand at the end.
            IntPtr recoloredIntPointer = Marshal.AllocHGlobal(recoloredImage.ImageBuffer.Length);
            Marshal.Copy(recoloredImage.ImageBuffer, 0, recoloredIntPointer, recoloredImage.ImageBuffer.Length);
            recoloredBitmapImage.SetPixels(recoloredIntPointer);

            IntPtr shadowIntPointer = Marshal.AllocHGlobal(recoloredImage.ImageBuffer.Length);
            Marshal.Copy(shadowImage.ImageBuffer, 0, shadowIntPointer, shadowImage.ImageBuffer.Length);
            shadowBitmapImage.SetPixels(shadowIntPointer);

            // Example: a 400 by 300 raw image gives an 800 by 600 surface, and the destination
            // rectangle stretches each layer over all of it.
            int width = recoloredBitmapImage.Width * 2;
            int height = recoloredBitmapImage.Height * 2;
            SKRect rect = new SKRect()
            {
                Size = new SKSize(width, height),
                Top = 0,
                Left = 0
            };

            SKImage newImage;
            using (var surface = SKSurface.Create(new SKImageInfo(width, height, SKImageInfo.PlatformColorType, SKAlphaType.Unpremul)))
            {
                using (var canvas = surface.Canvas)
                {
                    using (SKPaint paint = new SKPaint { FilterQuality = SKFilterQuality.High })
                    {
                        paint.IsAntialias = true;
                        // Fully transparent background, so areas that no layer covers stay
                        // see-through when the result is saved as PNG.
                        canvas.Clear(new SKColor(255, 255, 255, 0));
                        canvas.DrawBitmap(shadowBitmapImage, rect);
                        // Only the recoloured layer uses the high-quality antialiased paint; the
                        // source layer is drawn with default settings.
                        canvas.DrawBitmap(recoloredBitmapImage, rect, paint);
                        // The snapshot is taken inside the using blocks, before the surface it is
                        // made from is disposed.
                        newImage = surface.Snapshot();
                    }
                }
            }

            recoloredBitmapImage.Dispose();
            shadowBitmapImage.Dispose();

            // Freed only after both bitmaps are disposed, since until then they still refer to
            // this memory.
            Marshal.FreeHGlobal(recoloredIntPointer);
            Marshal.FreeHGlobal(shadowIntPointer);

            recoloredImage = null;
            return newImage;
        }

        /// <summary>
        /// Three-colour version: the Sixty, Thirty and Ten masks are recoloured with their own
        /// colours and drawn over the source in that order, so a later layer covers an earlier one
        /// where its pixels are opaque.
        /// </summary>
        public static SKImage CreateImage(RGB color60, RGB color30, RGB color10, int photoIndex)
        {
            //Create Required Raw Images
            RawData recoloredImage60 = Globals.DataStore.ImagesForRecoloring[photoIndex].ImageToColor.RecoloredAs((byte)color60.R, (byte)color60.G, (byte)color60.B, MaskedSectionToGreyScale.MaskType.Sixty);
            RawData recoloredImage30 = Globals.DataStore.ImagesForRecoloring[photoIndex].ImageToColor.RecoloredAs((byte)color30.R, (byte)color30.G, (byte)color30.B, MaskedSectionToGreyScale.MaskType.Thirty);
            RawData recoloredImage10 = Globals.DataStore.ImagesForRecoloring[photoIndex].ImageToColor.RecoloredAs((byte)color10.R, (byte)color10.G, (byte)color10.B, MaskedSectionToGreyScale.MaskType.Ten);
            RawData shadowImage = Globals.DataStore.ImagesForRecoloring[photoIndex].SourceImage;

            // All four bitmaps use the Sixty image's width and height.
            SKBitmap image60BitmapImage = new SKBitmap(recoloredImage60.Width, recoloredImage60.Height, SKColorType.Rgba8888, SKAlphaType.Unpremul);
            SKBitmap image30BitmapImage = new SKBitmap(recoloredImage60.Width, recoloredImage60.Height, SKColorType.Rgba8888, SKAlphaType.Unpremul);
            SKBitmap image10BitmapImage = new SKBitmap(recoloredImage60.Width, recoloredImage60.Height, SKColorType.Rgba8888, SKAlphaType.Unpremul);
            SKBitmap shadowBitmapImage = new SKBitmap(recoloredImage60.Width, recoloredImage60.Height, SKColorType.Rgba8888, SKAlphaType.Unpremul);

            IntPtr image60IntPointer = Marshal.AllocHGlobal(recoloredImage60.ImageBuffer.Length);
            Marshal.Copy(recoloredImage60.ImageBuffer, 0, image60IntPointer, recoloredImage60.ImageBuffer.Length);
            image60BitmapImage.SetPixels(image60IntPointer);

            IntPtr image30IntPointer = Marshal.AllocHGlobal(recoloredImage30.ImageBuffer.Length);
            Marshal.Copy(recoloredImage30.ImageBuffer, 0, image30IntPointer, recoloredImage30.ImageBuffer.Length);
            image30BitmapImage.SetPixels(image30IntPointer);

            IntPtr image10IntPointer = Marshal.AllocHGlobal(recoloredImage10.ImageBuffer.Length);
            Marshal.Copy(recoloredImage10.ImageBuffer, 0, image10IntPointer, recoloredImage10.ImageBuffer.Length);
            image10BitmapImage.SetPixels(image10IntPointer);

            IntPtr shadowIntPointer = Marshal.AllocHGlobal(recoloredImage60.ImageBuffer.Length);
            Marshal.Copy(shadowImage.ImageBuffer, 0, shadowIntPointer, shadowImage.ImageBuffer.Length);
            shadowBitmapImage.SetPixels(shadowIntPointer);

            // Doubling works as in the single-colour overload; the Ten bitmap has the same size as
            // the others, so any of them gives the same surface.
            int width = image10BitmapImage.Width * 2;
            int height = image10BitmapImage.Height * 2;

            SKRect rect = new SKRect()
            {
                Size = new SKSize(width, height),
                Top = 0,
                Left = 0
            };

            SKImage newImage;
            using (var surface = SKSurface.Create(new SKImageInfo(width, height, SKImageInfo.PlatformColorType, SKAlphaType.Unpremul)))
            {
                using (var canvas = surface.Canvas)
                {
                    using (SKPaint paint = new SKPaint() { FilterQuality = SKFilterQuality.High })
                    {
                        paint.IsAntialias = true;
                        canvas.Clear(new SKColor(255, 255, 255, 0));
                        canvas.DrawBitmap(shadowBitmapImage, rect);
                        canvas.DrawBitmap(image60BitmapImage, rect, paint);
                        canvas.DrawBitmap(image30BitmapImage, rect, paint);
                        canvas.DrawBitmap(image10BitmapImage, rect, paint);
                        newImage = surface.Snapshot();
                    }
                }
            }

            image60BitmapImage.Dispose();
            image30BitmapImage.Dispose();
            image10BitmapImage.Dispose();
            shadowBitmapImage.Dispose();

            // Released after every bitmap that points at this memory has been disposed.
            Marshal.FreeHGlobal(image60IntPointer);
            Marshal.FreeHGlobal(image30IntPointer);
            Marshal.FreeHGlobal(image10IntPointer);
            Marshal.FreeHGlobal(shadowIntPointer);

            recoloredImage60 = null;
            recoloredImage30 = null;
            recoloredImage10 = null;
            return newImage;
        }

        /// <summary>
        /// Searches the colours of the reader device whose ID equals the reading type's numeric
        /// value, loading the device data on first use; with no data or no matching device it falls
        /// back to the overload that searches the full colour list.
        /// </summary>
        public static List<CloseViewColor> GetCloseColors(LAB targetLAB, DeviceReadingType deviceReadingType, int maxColors = 6, double minDeltaE = 0, int skipColorID = 0)
        {

            if (Globals.DataStore.AppColorReadersData == null)
                Globals.DataStore.AppColorReadersData = Globals.DataStore.FileSync.GetColorReaderDevices();

            if (Globals.DataStore.AppColorReadersData != null)
            {
                bool over360 = false;
                bool under360 = false;
                // A zero minDeltaE means a plain nearest-match search limited to hues within 5
                // degrees of the target; a positive minDeltaE searches every hue but keeps only
                // colours farther away than that delta.
                bool useHueRange = (minDeltaE == 0);
                double hueUpper = 0, hueLower = 0;
                const double MARGIN_OF_ERROR = 5.0;
                // Wrap-around example: target hue 357 gives hueMax 362, so the main window becomes
                // 352 to 360 and over360 adds the range 0 to 2.
                double hueMax = targetLAB.Hue + MARGIN_OF_ERROR;
                if (hueMax > 360)
                {
                    over360 = true;
                    hueMax -= 360;
                    hueUpper = 360;
                }
                else
                {
                    hueUpper = hueMax;
                }

                // Target hue 3 gives hueMin -2, so the main window becomes 0 to 8 and under360
                // adds the range 358 to 360.
                double hueMin = targetLAB.Hue - MARGIN_OF_ERROR;
                if (hueMin < 0)
                {
                    under360 = true;
                    hueMin = 360 + hueMin;
                    hueLower = 0;
                }
                else
                {
                    hueLower = hueMin;
                }

                // A null item list makes the whole chain null, which leads to the fallback search
                // below.
                var colorReader = Globals.DataStore.AppColorReadersData.Devices.Items?.Where(x => x.DeviceID == (int)deviceReadingType).FirstOrDefault();

                if (colorReader != null)
                {
                    // A skipColorID of 0 skips nothing; any other value drops that one colour even
                    // when it would be the closest match.
                    var filteredColors = from color in colorReader.Colors.Items
                                         where
                                         (skipColorID == 0 || color.ColorID != skipColorID)
                                         && ((!useHueRange || (useHueRange && (color.Hue >= hueLower && color.Hue <= hueUpper)))
                                         || (useHueRange && over360 && (color.Hue >= 0 && color.Hue <= hueMax))
                                         || (useHueRange && under360 && (color.Hue >= hueMin && color.Hue <= 360)))
                                         orderby color.ColorID
                                         select color;

                    ConcurrentBag<CloseViewColor> myColors = new ConcurrentBag<CloseViewColor>();
                    // The bag gathers results from parallel threads in no fixed order, so the ID
                    // ordering above does not survive and the sort below sets the final order.
                    Parallel.ForEach(filteredColors, item =>
                    {
                        var diff = ColorMathHelpers.CalculateCIE2000Deltas(targetLAB, new LAB(item.L, item.a, item.b), 1, 1, 1);
                        // The test is strictly greater, so with minDeltaE 0 an exact match with
                        // delta 0 is left out.
                        if (diff.DeltaE > minDeltaE)
                        {
                            myColors.Add(new CloseViewColor(item, diff.DeltaE));
                        }
                    });

                    // Unnamed colours are dropped before the closest maxColors are taken, e.g. the
                    // six smallest deltas by default; colours with equal deltas come out in no set
                    // order.
                    var result = (from c in myColors
                                  where !String.IsNullOrEmpty(c.ColorName)
                                  orderby c.DeltaE
                                  select c).Take(maxColors).ToList();

                    return result;
                }
            }

            return GetCloseColors(targetLAB, maxColors, minDeltaE, skipColorID);
        }

        /// <summary>
        /// Searches the full colour list through the hue helper with a 10.0 argument and the
        /// pattern ".*"; unlike the device overload it keeps colours without a name.
        /// </summary>
        public static List<CloseViewColor> GetCloseColors(LAB targetLAB, int maxColors = 6, double minDeltaE = 0, int skipColorID = 0)
        {
            bool useHueRange = (minDeltaE == 0);

            List<int> skipColors = new List<int>();
            // Only a positive ID is skipped, so 0 or a negative value excludes nothing.
            if (skipColorID > 0)
                skipColors.Add(skipColorID);

            List<Color> filteredColors = ColorToolsHelpers.GetSimilarColorsByHue(Globals.DataStore.AllColors, ".*", 10.0, targetLAB, useHueRange, skipColors);

            ConcurrentBag<CloseViewColor> myColors = new ConcurrentBag<CloseViewColor>();
            Parallel.ForEach(filteredColors, item =>
            {
                var diff = ColorMathHelpers.CalculateCIE2000Deltas(targetLAB, item.LAB, 1, 1, 1);
                // Same strict test as the device overload, so an exact match is dropped when
                // minDeltaE is 0.
                if (diff.DeltaE > minDeltaE)
                {
                    myColors.Add(new CloseViewColor(item, diff.DeltaE));
                }
            });

            var result = (from x in myColors 
                          orderby x.DeltaE 
                          select x).Take(maxColors).ToList();

            return result;
        }

        public static List<CloseViewColor> GetCloseColors(SKColor targetColor, int maxColors = 6, double minDeltaE = 0)
        {
            // The screen colour is converted RGB to XYZ to LAB under D65_2Degrees so it can be compared
            // by CIE2000 delta against catalogue LAB values.
            var xyzTarget = ColorMathHelpers.RGBtoXYZ(targetColor.Red, targetColor.Green, targetColor.Blue);
            var labTarget = ColorMathHelpers.XYZtoLAB(xyzTarget, ColorMathConstants.IlluminantAndObserver.D65_2Degrees);

            // minDeltaE is passed on unchanged, so a positive value turns off the hue window here
            // too.
            return GetCloseColors(labTarget, maxColors, minDeltaE);
        }

        public static ViewColor GetDRAREBEXColorMatchForPixelColor(Color targetColor)
        {
            // Asks for a single result, so the nearest colour within the hue window, if any, is
            // the match.
            var closeColors = GetCloseColors(targetColor.LAB, 1);

            var firstReadingColor = closeColors.FirstOrDefault();

            if (firstReadingColor != null)
                return firstReadingColor;

            // With no catalogue colour in range, the input colour itself is wrapped as the result.
            return new ViewColor(targetColor);

        }

        /// <summary>
        /// Returns the nearest colour with its delta E; with no match it builds a placeholder view
        /// colour that carries the pixel's RGB and a delta of 0.
        /// </summary>
        public static Tuple<ViewColor, double> GetDRAREBEXColorMatchForPixelColor(SKColor targetColor)
        {
            var xyzTarget = ColorMathHelpers.RGBtoXYZ(targetColor.Red, targetColor.Green, targetColor.Blue);
            var labTarget = ColorMathHelpers.XYZtoLAB(xyzTarget, ColorMathConstants.IlluminantAndObserver.D65_2Degrees);
            var closeColors = GetCloseColors(labTarget, 1);
            var firstReadingColor = closeColors.FirstOrDefault();

            return firstReadingColor != null 
                ? new Tuple<ViewColor, double>(firstReadingColor, firstReadingColor.DeltaE) 
                : new Tuple<ViewColor, double>(new ViewColor { ColorID = 0, ColorName = "Test", ColorNumber = "DRAREBEX100-T", R = targetColor.Red, G = targetColor.Green, B = targetColor.Blue }, 0);
        }

        /// <summary>
        /// Recursively deletes a folder under the documents directory; a folder that does not exist
        /// is ignored.
        /// </summary>
        public static void DeleteDirectory(string folder)
        {
            if (Directory.Exists(Path.Combine(MyDocsDir, folder)))
            {
                Directory.Delete(Path.Combine(MyDocsDir, folder), true);
            }
        }

        /// <summary>
        /// With isRecreate true an existing folder is emptied by deleting and recreating it, and
        /// with false its contents are left alone; a missing folder is created either way.
        /// </summary>
        public static void CreateDirectory(string folder, bool isRecreate = true)
        {
            if (Directory.Exists(Path.Combine(MyDocsDir, folder)))
            {
                if (isRecreate)
                {
                    Directory.Delete(Path.Combine(MyDocsDir, folder), true);
                    Directory.CreateDirectory(Path.Combine(MyDocsDir, folder));
                }
            }
            else
            {
                Directory.CreateDirectory(Path.Combine(MyDocsDir, folder));
            }
        }

        /// <summary>
        /// Encodes the image as ImageN.png with SkiaSharp's default PNG encoding or as ImageN.jpg
        /// at quality 80, writes it into a folder under the documents directory and returns the
        /// full path; the folder must already exist.
        /// </summary>
        public static string CreateFile(SKImage image, string folder, string ImageId, bool fromPNG)
        {
            if (fromPNG)
            {
                var file = Path.Combine(MyDocsDir, folder, $"Image{ImageId}.png");

                using (var data = image.Encode())
                {
                    using (var stream = File.OpenWrite(file))
                    {
                        data.SaveTo(stream);
                        return file;
                    }
                }
            }
            else
            {
                var file = Path.Combine(MyDocsDir, folder, $"Image{ImageId}.jpg");

                using (var data = image.Encode(SKEncodedImageFormat.Jpeg, 80))
                {
                    using (var stream = File.OpenWrite(file))
                    {
                        data.SaveTo(stream);
                        return file;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the process's virtual memory size and the managed heap size in kilobytes into
        /// local variables.
        /// </summary>
        private static void WriteMemory()
        {
            // The amount of memory that your process is using
            long memory = Process.GetCurrentProcess().VirtualMemorySize64;
            // The amount of memory the garbage collector is using
            long memoryInKb = GC.GetTotalMemory(false) / 1024;
        }
    }
}
