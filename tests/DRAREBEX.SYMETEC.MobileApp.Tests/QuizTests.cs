/*
 * Runs the personal colour quiz from Home to the end and checks the shared Globals.DataStore at
 * each stage. It covers the chosen sub-families, the liked and disliked colours from swipes, the
 * swipe gauge, the two picked room colours and the palette added to My Colours. A final restart
 * confirms the palette was written to user.json and is listed under the favourites tab.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.VirtualConsult;
using Newtonsoft.Json.Linq;
using Telerik.XamarinForms.DataVisualization.Gauges;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class QuizTests
    {
        /// <summary>
        /// Home's personal tile: families (next stays disabled until one is chosen), sub-families, swipes both ways,
        /// pick two of the painted rooms, the palette, saved to My Colours and to user.json.
        /// </summary>
        [Fact]
        public void PersonalQuiz_ChoosesFamiliesSwipesAndPicksTwo_SavesThePaletteToMyColors()
        {
            var phone = StartTests.NewPhone();
            phone.Start();
            phone.Start(); // a later run opens Home
            phone.Do("tap Personal colour quiz");
            phone.Do("tap Start");

            // Do returns what it printed. With no family chosen, the tap reports nothing to tap
            // and the question stays on screen.
            Assert.Contains("!! nothing to tap: Next", phone.Do("tap Next"));
            Assert.Contains("Which colour families do you like?", phone.Screen);

            foreach (var tap in new[] { "Reds", "Blues", "Next", "Soft Reds", "Deep Reds", "Next", "Airy Blues", "Deep Blues", "Next", "Got it" })
                phone.Do("tap " + tap);
            // Two sub-families under each of the two chosen families give four.
            Assert.Equal(4, Globals.DataStore.UserInfo.MyColorSubFamilies.Count);

            // Each swipe prints its analytics event: right logs a like, left a dislike.
            foreach (var direction in new[] { "right", "left", "right", "right", "left", "right", "right" })
                Assert.Contains("analytics: quiz_" + (direction == "right" ? "like" : "dislike") + "_color", phone.Do("swipe " + direction));
            // Five rights and two lefts among the seven swipes.
            Assert.Equal(5, Globals.DataStore.UserInfo.LikedColors.Count);
            Assert.Equal(2, Globals.DataStore.UserInfo.DislikedColors.Count);
            var quiz = PrimerTests.Descendants(Xamarin.Forms.Application.Current.MainPage).OfType<VirtualConsultPage>().Single();
            var gauge = PrimerTests.Descendants(quiz).OfType<RadHorizontalGauge>().Single();
            // After the seven swipes the gauge's second indicator reads 0.7, compared to three
            // decimals.
            Assert.Equal(0.7, gauge.Indicators[1].Value, 3);

            phone.Do("tap Continue");
            phone.Do("tap Got it");
            Assert.Contains("Pick 2 colours", phone.Screen);
            // Room images appear on screen as lines starting "(ImageNNN)", and the captured names
            // double as tap targets.
            var rooms = Regex.Matches(phone.Screen, @"^\((Image\d+)\)", RegexOptions.Multiline).Select(m => m.Groups[1].Value).ToList();
            Assert.Equal(4, rooms.Count);
            phone.Do("tap " + rooms[0]);
            phone.Do("tap " + rooms[1]);
            phone.Do("tap Next");

            Assert.Contains("Your palette", phone.Screen);
            var palette = Globals.DataStore.UserInfo.LikedColors.ToList();
            // Substring(5) drops "Image", so "Image42" gives colour id 42, which must be among the
            // liked colours.
            Assert.Contains(int.Parse(rooms[0].Substring(5)), palette);
            Assert.Contains(int.Parse(rooms[1].Substring(5)), palette);
            phone.Do("tap Add all");
            // Both sides are sorted, so My Colours must hold the same ids as the palette in any
            // order.
            Assert.Equal(palette.OrderBy(c => c), Globals.DataStore.UserInfo.MyColors.Select(c => c.ColorId).OrderBy(c => c));

            // Restarts on the same data folder; user.json is then read straight from disk rather
            // than from Globals.DataStore.
            phone.Start();
            var saved = JObject.Parse(File.ReadAllText(Path.Combine(Xamarin.Essentials.FileSystem.AppDataDirectory, "user.json")));
            Assert.Equal(palette.OrderBy(c => c), saved["MyColors"].Select(c => (int)c["ColorId"]).OrderBy(c => c));
            phone.Do("tap MainFavs");
            var myColors = phone.Screen;
            foreach (var id in palette)
                Assert.Contains(Globals.DataStore.AllColors.Single(c => c.ColorID == id).ColorName, myColors);
            Assert.Empty(phone.Errors);
        }
    }
}
