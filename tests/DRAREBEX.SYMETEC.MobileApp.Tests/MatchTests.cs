using System;
using System.IO;
using System.Linq;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Constants;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorDetails;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.MatchFromPhoto;
using SkiaSharp;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class MatchTests
    {
        /// <summary>
        /// Home's match tile, a cancelled pick, then a picked photo (bands of a purple, an ochre and an orange): a touch in
        /// the purple and one in the orange each show the catalogue colour nearest to that pixel by CIEDE2000, and the
        /// card opens the match's detail.
        /// </summary>
        [Fact]
        public void MatchFromPhoto_TouchShowsNearestCatalogueColourByCiede2000_CardOpensItsDetail()
        {
            var phone = StartTests.PhoneAtHome("Bedroom");
            var photo = Path.Combine(Environment.GetEnvironmentVariable("HOME"), "photo.png");
            try
            {
                phone.Do("tap Match a colour");
                Assert.IsType<MatchPage>(phone.CurrentPage);

                // no photo given: the pick is cancelled and the user stays on MatchPage
                Environment.SetEnvironmentVariable("MEDIA_PHOTO_FILE", null);
                phone.Do("tap Pick from gallery");
                Assert.IsType<MatchPage>(phone.CurrentPage);

                // a purple and an orange; an ochre in the middle, where the first paint looks
                var top = new SKColor(150, 80, 160);
                var middle = new SKColor(190, 138, 40);
                var bottom = new SKColor(230, 140, 40);
                using (var bitmap = new SKBitmap(100, 1000))
                using (var canvas = new SKCanvas(bitmap))
                {
                    canvas.Clear(middle);
                    canvas.DrawRect(0, 0, 100, 300, new SKPaint { Color = top });
                    canvas.DrawRect(0, 700, 100, 300, new SKPaint { Color = bottom });
                    using (var file = File.Create(photo))
                        bitmap.Encode(file, SKEncodedImageFormat.Png, 100);
                }
                Environment.SetEnvironmentVariable("MEDIA_PHOTO_FILE", photo);
                phone.Do("tap Pick from gallery");
                Assert.IsType<PickColorPage>(phone.CurrentPage);

                // the photo fills the canvas' height, centred: a touch near the top lands in the purple, one near the bottom in the orange
                Assert.Contains(Nearest(top).ColorNumber, phone.Do("touch 180 10"));
                var expected = Nearest(bottom);
                Assert.NotEqual(Nearest(middle).ColorNumber, expected.ColorNumber);
                Assert.Contains(expected.ColorNumber, phone.Do("touch 180 470"));
                Assert.Empty(phone.Errors);

                phone.Do("tap " + expected.ColorName);
                phone.Do("wait");
                Assert.IsType<ColorDetailPage>(phone.CurrentPage);
                Assert.Contains(expected.ColorNumber, phone.Screen);
            }
            finally
            {
                Environment.SetEnvironmentVariable("MEDIA_PHOTO_FILE", null);
            }
        }

        /// <summary>The loaded catalogue colour with the lowest CIEDE2000 difference to a pixel (sRGB → XYZ → LAB D65 2°).</summary>
        static Models.Classes.Color Nearest(SKColor pixel)
        {
            var lab = ColorMathHelpers.XYZtoLAB(ColorMathHelpers.RGBtoXYZ(pixel.Red, pixel.Green, pixel.Blue), ColorMathConstants.IlluminantAndObserver.D65_2Degrees);
            return Globals.DataStore.AllColors.OrderBy(c => ColorMathHelpers.CalculateCIE2000Deltas(lab, c.LAB, 1, 1, 1).DeltaE).First();
        }
    }
}
