/*
 * Drives the app end to end on a simulated phone. Each test starts from StartTests.PhoneAtHome and
 * sends text commands such as "tap", "type", "wait" and "back" through phone.Do. It then checks
 * the page type, the view model behind it, the screen text and the lines Do printed. Results are
 * also checked where they land outside the phone: the recoloured image files, user.json in the app
 * data folder, the cached share JPEG and a second app start. PhoneAtColorFamilies and
 * OpenTerracotta are the shared opening steps, so the browse and share tests reach the same
 * Terracotta detail the same way.
 */
using System;
using System.IO;
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.BrandFiles;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.ColorDetailViews;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorDetails;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorFamilies;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Search;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.ColorDetails;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Device;
using SkiaSharp;
using Xamarin.Essentials;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class BrowseTests
    {
        /// <summary>
        /// Both glyph strings are button texts that "tap" finds by text. The browse test shows that
        /// tapping Outline on a colour detail adds the colour to the user's colours, and the share
        /// test shows that tapping Share starts the share chooser.
        /// </summary>
        const string Outline = "\uE037", Share = "\uE018";

        /// <summary>A first run through the welcome and a living-room project to Home, then the "all colours" tile.</summary>
        static Phone PhoneAtColorFamilies()
        {
            var phone = StartTests.PhoneAtHome("Living room");
            phone.Do("tap All");
            Assert.IsType<ColorFamilyPage>(phone.CurrentPage);
            return phone;
        }

        /// <summary>Reds → Deep Reds → Terracotta: the detail with its room images, shades, similar and suggested colours.</summary>
        static ColorDetailViewModel OpenTerracotta(Phone phone)
        {
            phone.Do("tap Reds");
            Assert.IsType<SubColorFamilyPage>(phone.CurrentPage);
            phone.Do("tap Deep Reds");
            Assert.IsType<ColorFamilyListPage>(phone.CurrentPage);
            // Oxblood on screen proves the Deep Reds list has been built before Terracotta is
            // tapped from it.
            Assert.Contains("Oxblood", phone.Screen);
            phone.Do("tap Terracotta");
            // Each tap that starts loading (the detail, the Similar and Suggested tabs, Share,
            // Place order) is followed by a wait before anything on the page is checked.
            phone.Do("wait");
            Assert.IsType<ColorDetailPage>(phone.CurrentPage);
            // The cast throws InvalidCastException if the detail page is bound to any other view
            // model.
            return (ColorDetailViewModel)phone.CurrentPage.BindingContext;
        }

        [Fact]
        public void Browse_FamilyToColourDetail_ShowsRoomImagesShadesSimilarSuggested_FavouriteKeptAfterRestart()
        {
            var phone = PhoneAtColorFamilies();
            var detail = OpenTerracotta(phone);
            // Single throws unless the catalogue holds exactly one colour named Terracotta.
            var terracotta = Globals.DataStore.AllColors.Single(c => c.ColorName == "Terracotta");

            // the colour painted into each of the living room's photos through its masks, then the swatch:
            // the wall in the top left corner carries the colour's own RGB, to within the shading
            Assert.Equal(Globals.DataStore.ImagesForRecoloring.Count + 1, detail.Images.Count);
            foreach (var image in detail.Images)
                using (var bitmap = SKBitmap.Decode(image))
                {
                    var wall = bitmap.GetPixel(0, 0);
                    // Each channel may differ from the colour's RGB by at most 4. If Terracotta's
                    // red were 200, a wall red of 196 to 204 passes, and 195 fails with the file
                    // name and pixel in the message.
                    Assert.True(Math.Abs(wall.Red - terracotta.RGB.R) <= 4 && Math.Abs(wall.Green - terracotta.RGB.G) <= 4 && Math.Abs(wall.Blue - terracotta.RGB.B) <= 4, $"{image}: {wall}");
                }

            // shades: the seven-band stripe that holds the colour; similar and suggested: other catalogue colours
            Assert.IsType<ShadeView>(detail.SubDetailView);
            // The stripe has exactly seven bands, and one of them carries Terracotta's own
            // ColorID.
            Assert.Equal(7, detail.ShadeColors.Count);
            Assert.Contains(detail.ShadeColors, c => c.ColorID == terracotta.ColorID);
            phone.Do("tap Similar");
            phone.Do("wait");
            Assert.IsType<SimilarView>(detail.SubDetailView);
            Assert.NotEmpty(detail.SimilarColors);
            // Similar colours are compared by ColorID, so the colour may not appear in its own
            // similar list even under another card.
            Assert.DoesNotContain(detail.SimilarColors, c => c.ViewColor.ColorID == terracotta.ColorID);
            phone.Do("tap Suggested");
            phone.Do("wait");
            Assert.IsType<ComplementView>(detail.SubDetailView);
            Assert.NotEmpty(detail.ComplementColorCards);
            Assert.DoesNotContain(detail.ComplementColorCards, c => c.ViewColor.ColorID == terracotta.ColorID);

            // Do returns what the tap printed. The analytics line carries the colour's number as
            // D1, here DRAREBEX1001-4 for Terracotta.
            var printed = phone.Do("tap " + Outline);
            Assert.Contains("analytics: my_color_add D1=DRAREBEX1001-4", printed);
            // Reading user.json from the app data folder proves the favourite was written to disk,
            // not only held in memory.
            Assert.Contains(JsonFileHelper.ReadFile<User>("user.json").MyColors, c => c.ColorId == terracotta.ColorID);
            Assert.Empty(phone.Errors);

            // a restart on the same app data keeps the favourite
            new Phone(TextWriter.Null).Start();
            Assert.Contains(Globals.DataStore.UserInfo.MyColors, c => c.ColorId == terracotta.ColorID);
        }

        [Fact]
        public void Share_WritesTheDrawnImageAsJpeg_AndStartsTheShareChooser()
        {
            var phone = PhoneAtColorFamilies();
            OpenTerracotta(phone);
            var file = Path.Combine(FileSystem.CacheDirectory, "ColorPoc.jpg");
            // The file must be absent before the tap; otherwise a JPEG left from an earlier run
            // would pass the format and size checks below.
            Assert.False(File.Exists(file));

            var printed = phone.Do("tap " + Share);
            phone.Do("wait");

            Assert.Contains("intent: android.intent.action.CHOOSER image/jpg", printed);
            // The shared image is passed as a content URI under the app's file provider authority,
            // built from AppInfo.PackageName.
            Assert.Contains("STREAM=content://" + AppInfo.PackageName + ".fileprovider/", printed);
            Assert.Contains("analytics: share_clicked D1=DRAREBEX1001-4 D2=FromColorDetail", printed);
            // the generic share layout is 1080×1080
            using (var codec = SKCodec.Create(file))
            {
                Assert.Equal(SKEncodedImageFormat.Jpeg, codec.EncodedFormat);
                Assert.Equal(new SKSizeI(1080, 1080), codec.Info.Size);
            }
            Assert.Empty(phone.Errors);
        }

        [Fact]
        public void Search_FindsByPartOfNameAndByNumber_EmptyOrUnknownShowsNoColours()
        {
            var phone = PhoneAtColorFamilies();
            phone.Do("tap Search colours");
            Assert.IsType<SearchPage>(phone.CurrentPage);

            // Upper-case "LANE" still finds Brick Lane, so the search matches part of a name
            // regardless of case. Removing "\r" lets the name-then-number check hold on either
            // newline convention.
            phone.Do("type \"Search colours\" LANE");
            Assert.Contains("Brick Lane\nDRAREBEX1001-5", phone.Screen.Replace("\r", ""));
            // Part of a number also matches, and the new text replaces the earlier results, so
            // Brick Lane disappears.
            phone.Do("type \"Search colours\" 1004-3");
            Assert.Contains("Cornflower\nDRAREBEX1004-3", phone.Screen.Replace("\r", ""));
            Assert.DoesNotContain("Brick Lane", phone.Screen);

            phone.Do("type \"Search colours\" zzz");
            Assert.Contains("No colours found for \"zzz\"", phone.Screen);
            Assert.DoesNotContain("DRAREBEX", phone.Screen);
            // The trailing space types empty text, and empty text lists no colours at all.
            phone.Do("type \"Search colours\" ");
            Assert.DoesNotContain("DRAREBEX", phone.Screen);
            Assert.Empty(phone.Errors);

            // a found colour opens its detail
            phone.Do("type \"Search colours\" cornflower");
            phone.Do("tap Cornflower");
            Assert.IsType<ColorDetailPage>(phone.CurrentPage);
        }
    }
}
