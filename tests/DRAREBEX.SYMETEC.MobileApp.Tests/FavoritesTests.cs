/*
 * Drives the app through a simulated Phone to check favourite colours and saved palettes end to
 * end. Each test seeds a profile through PhoneAtHome and moves through pages with text commands
 * passed to phone.Do. It then checks the rendered screen text and the user.json file the app
 * writes. A second Phone started afterwards must show the same state. Find and Patch look colours
 * up in the loaded catalogue, so expected names and swatches come from the data rather than
 * hard-coded values. Each command acts on whatever page the previous one left open, so the order
 * of steps inside a test matters.
 */
using System;
using System.IO;
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.BrandFiles;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorDetails;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.CreatePalette;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.CreatePalette;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Device;
using Xunit;
using static DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters.TranslateExtension;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class FavoritesTests
    {
        /// <summary>A phone at Home on a fresh data folder whose profile holds the given project and favourite colour ids.</summary>
        static Phone PhoneAtHome(string projectType, params int[] favourites)
        {
            // The review prompt date is set 30 days ahead so the rating modal stays away; in
            // MenuTests a past date makes that modal take over the first MainFavs tap.
            var user = new User { ProjectType = projectType, AllowAnalytics = true, DateToShowRatingModal = DateTime.UtcNow.AddDays(30) };
            // Each id becomes a UserColor entry, so the ids given must exist in the catalogue; the
            // palette test confirms that 1 and 10 do.
            foreach (var id in favourites)
                user.MyColors.Add(new UserColor(id));
            return StartTests.PhoneAtHome(user);
        }

        /// <summary>
        /// Single throws when the number is missing or appears twice, so a mistyped expected colour
        /// number fails at lookup rather than later in a screen comparison.
        /// </summary>
        static Color Find(string number) => Globals.DataStore.AllColors.Single(c => c.ColorNumber == number);

        /// <summary>A colour's swatch as the phone names it: #RRGGBB (shown as (#RRGGBB)).</summary>
        static string Patch(string number) => "#" + Find(number).RGB.R.ToString("X2") + Find(number).RGB.G.ToString("X2") + Find(number).RGB.B.ToString("X2");

        /// <summary>
        /// Carriage returns are removed so expected text can join lines with "\n" alone.
        /// </summary>
        static string Screen(Phone phone) => phone.Screen.Replace("\r", "");

        /// <summary>Favourites a colour of the soft reds from its detail page, and comes back to the list.</summary>
        static void Favourite(Phone phone, string name)
        {
            phone.Do("tap " + name);
            // Asserting the detail page proves the name matched a list item before the icon tap is
            // sent.
            Assert.IsType<ColorDetailPage>(phone.CurrentPage);
            phone.Do("tap \ue037");
            // Back is repeated until no detail page is on top, which leaves the list open for the
            // next Favourite call.
            while (phone.CurrentPage is ColorDetailPage)
                phone.Do("back");
        }

        [Fact]
        public void MyColours_EmptyView_ThenTwoFavouritedListed_OneRemoved_AndTheSameAfterRestart()
        {
            // A profile with no favourites, so the Favorites tab first shows its empty-view title.
            var phone = PhoneAtHome("All");
            phone.Do("tap MainFavs");
            Assert.IsType<FavoritesPage>(phone.CurrentPage);
            Assert.Contains(GetValue("MyColors_Empty_Title"), Screen(phone));

            phone.Do("tap MainHome");
            phone.Do("tap All");
            phone.Do("tap Reds");
            phone.Do("tap Soft Reds");
            Favourite(phone, "Blush Petal");
            Favourite(phone, "Coral Reef");
            phone.Do("tap MainFavs");
            // Each list item renders as the colour name with its colour number on the next line.
            Assert.Contains("Blush Petal\nDRAREBEX1001-1", Screen(phone));
            Assert.Contains("Coral Reef\nDRAREBEX1001-3", Screen(phone));
            Assert.DoesNotContain(GetValue("MyColors_Empty_Title"), Screen(phone));

            // The swipe reveals the item's remove action, which is tapped by its translated label.
            phone.Do("swipe right Blush Petal");
            phone.Do("tap " + GetValue("FavoritesPage_Remove"));
            Assert.DoesNotContain("Blush Petal", Screen(phone));
            Assert.Contains("Coral Reef", Screen(phone));
            // Reading user.json shows that the removal reached the saved profile and not only the
            // list, which keeps just the Coral Reef id.
            Assert.Equal(new[] { Find("DRAREBEX1001-3").ColorID }, JsonFileHelper.ReadFile<User>("user.json").MyColors.Select(c => c.ColorId));
            Assert.Empty(phone.Errors);

            // A new Phone with its output discarded reads the profile again, so the list it shows
            // comes from the saved file.
            var again = new Phone(TextWriter.Null);
            again.Start();
            again.Do("tap MainFavs");
            Assert.Contains("Coral Reef\nDRAREBEX1001-3", Screen(again));
            Assert.DoesNotContain("Blush Petal", Screen(again));
        }

        [Fact]
        public void CreatePalette_SuggestsFromTheData_PreviewsIt603010_SaveNeedsTheMainColour_AndListsItUnderMyPalettes_AlsoAfterRestart()
        {
            // A LivingRoom project with favourites 1 and 10, which appear in the favourites
            // section of the colour picker.
            var phone = PhoneAtHome("LivingRoom", 1, 10);
            // Pins ids 1 and 10 to their colour numbers, so a change in the catalogue data fails
            // here first instead of in the swatch comparisons.
            Assert.Equal(new[] { "DRAREBEX1001-1", "DRAREBEX1002-3" }, new[] { 1, 10 }.Select(id => Globals.DataStore.AllColors.Single(c => c.ColorID == id).ColorNumber));
            phone.Do("tap MainFavs");
            phone.Do("tap " + GetValue("MyFavorites_Tab_MyPalettes"));
            phone.Do("tap " + GetValue("Palette_MyPalettes_MainCTA"));
            var page = Assert.IsType<CreatePalettePage>(phone.CurrentPage);
            var palette = (CreatePaletteViewModel)page.BindingContext;

            // no main colour yet: Save stays disabled
            Assert.Contains("!! nothing to tap", phone.Do("tap " + GetValue("Palette_Create_MainCTA")));
            // Still on the create page, which confirms the disabled Save did nothing.
            Assert.IsType<CreatePalettePage>(phone.CurrentPage);

            phone.Do("tap " + GetValue("Palette_Create_Primary"));
            phone.Do("tap " + Patch("DRAREBEX1002-3"));
            // A snapshot of the preview image with only the main colour set, compared after the
            // secondary colour is picked.
            var mainOnly = File.ReadAllBytes(palette.ImageSource);

            // the secondary slot suggests the stripe card's partners (6 and 7 of the card for a 3), the opposite fandeck colour
            // and its neighbour, then the golden spiral's colour
            phone.Do("tap " + GetValue("Palette_Create_Secondary"));
            // Each swatch line reads "(#RRGGBB)", between the two section headers and the
            // Secondary slot label.
            Assert.Contains(GetValue("Palette_Create_SuggestedColors") + "\n" + GetValue("Palette_Create_FavoriteColors") + "\n"
                + string.Concat(new[] { "DRAREBEX1002-6", "DRAREBEX1002-7", "DRAREBEX1004-3", "DRAREBEX1016-3", "DRAREBEX1005-3" }.Select(n => "(" + Patch(n) + ")\n")) + GetValue("Palette_Create_Secondary"), Screen(phone));
            phone.Do("tap " + Patch("DRAREBEX1004-3"));
            // the room of the living room has 60/30/10 surfaces: the secondary colour repaints the 30 one
            Assert.NotEqual(mainOnly, File.ReadAllBytes(palette.ImageSource));

            // With a main colour chosen, Save is enabled and returns to the Favorites page.
            phone.Do("tap " + GetValue("Palette_Create_MainCTA"));
            Assert.IsType<FavoritesPage>(phone.CurrentPage);
            // The list caption is the translated subtitle followed by the main and secondary
            // colour names, joined by ", ".
            var caption = GetValue("Palette_MyPalettes_PaletteSubtitle") + Find("DRAREBEX1002-3").ColorName + ", " + Find("DRAREBEX1004-3").ColorName;
            Assert.Contains(caption, Screen(phone));
            var saved = Assert.Single(JsonFileHelper.ReadFile<User>("user.json").MyPalettes);
            // The palette is stored with three slots: main, secondary and a 0 for the third
            // colour, which was never picked.
            Assert.Equal(new[] { Find("DRAREBEX1002-3").ColorID, Find("DRAREBEX1004-3").ColorID, 0 }, saved.Colors.Select(c => c.ColorId));
            Assert.Empty(phone.Errors);

            var again = new Phone(TextWriter.Null);
            again.Start();
            again.Do("tap MainFavs");
            again.Do("tap " + GetValue("MyFavorites_Tab_MyPalettes"));
            Assert.Contains(caption, Screen(again));
        }
    }
}
