using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using DRAREBEX.SYMETEC.MobileApp.BrandFiles;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.FindPainter.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Menu;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Device;
using Primer.Xamarin.Recipes.ReviewPrompt;
using Servers;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;
using static DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters.TranslateExtension;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class MenuTests
    {
        /// <summary>
        /// A phone started on a fresh data folder holding a profile (user.json) whose review prompt
        /// is due at <paramref name="dateToShowRatingModal"/>, and whose cart holds the given samples.
        /// </summary>
        static Phone PhoneAtHome(DateTime dateToShowRatingModal, params ProductType[] samples)
        {
            var order = new Order();
            foreach (var sample in samples)
                order.AddProductForColor("DRAREBEX1001-1", "First", sample);
            return StartTests.PhoneAtHome(new User { ProjectType = "All", AllowAnalytics = true, DateToShowRatingModal = dateToShowRatingModal }, order);
        }

        /// <summary>The address the shown web page loads.</summary>
        internal static string ShownUrl(Phone phone)
        {
            var page = Assert.IsType<WebViewPage>(phone.CurrentPage);
            return Assert.IsType<UrlWebViewSource>(page.FindByName<WebView>("webView").Source).Url;
        }

        [Fact]
        public void MenuEntries_OpenTheirPages()
        {
            var phone = PhoneAtHome(DateTime.UtcNow.AddDays(30));
            phone.Do("tap MainMenu");
            Assert.IsType<MenuPage>(phone.CurrentPage);

            phone.Do("tap Store locator");
            Assert.Equal(GetValue("URL_StoreLocator"), ShownUrl(phone));
            phone.Do("tap Done");
            phone.Do("tap Feedback");
            Assert.Equal(GetValue("URL_Feedback"), ShownUrl(phone));
            phone.Do("tap Done");

            phone.Do("tap Paint calculator");
            Assert.IsType<SetRoomDimensionsPage>(phone.CurrentPage);
            phone.Do("back");
            phone.Do("tap Find a painter");
            Assert.IsType<FindPainterPage>(Xamarin.Forms.Platform.Android.Platform.Current.PageChain().Last());
            phone.Do("back");
            phone.Do("back");

            phone.Do("tap Favorites");
            Assert.IsType<FavoritesPage>(phone.CurrentPage);
            phone.Do("tap MainMenu");
            phone.Do("tap Cart");
            Assert.IsType<CartPage>(phone.CurrentPage);
            Assert.Empty(phone.Errors);
        }

        [Fact]
        public void Legal_ShowsTheManifestVersion_OpensItsPages_AndTheDownloadedPdf()
        {
            var pdf = System.Text.Encoding.ASCII.GetBytes("%PDF-1.4\n%%EOF\n");
            using (var server = new StandInServer())
            {
                var baseUrl = server.Start(Path.Combine(Path.GetTempPath(), "colorpoc-server-" + Guid.NewGuid().ToString("N")));
                File.WriteAllBytes(Path.Combine(server.DataFolder, "CASupplyDiscourse.pdf"), pdf);
                Environment.SetEnvironmentVariable("CA_DISCOURSE_PDF_URL", baseUrl + "CASupplyDiscourse.pdf");
                try
                {
                    var phone = PhoneAtHome(DateTime.UtcNow.AddDays(30));
                    phone.Do("tap MainMenu");
                    phone.Do("tap Legal");
                    Assert.IsType<LegalPage>(phone.CurrentPage);
                    XNamespace android = "http://schemas.android.com/apk/res/android";
                    var manifest = XDocument.Load(typeof(MainActivity).Assembly.GetManifestResourceStream("AndroidManifest.xml"));
                    Assert.Contains("Version\n" + (string)manifest.Root.Attribute(android + "versionName") + "\n", phone.Screen.Replace("\r", ""));

                    phone.Do("tap Terms of use");
                    Assert.Equal(GetValue("URL_TermsOfUse"), ShownUrl(phone));
                    phone.Do("tap Done");

                    // a failed download is reported, not a crash, and the next tap downloads the file
                    Environment.SetEnvironmentVariable("CA_DISCOURSE_PDF_URL", baseUrl + "Missing.pdf");
                    var opened = Launcher.Requests.Count;
                    phone.Do("tap California supply chain");
                    phone.Do("wait");
                    Assert.Empty(phone.Errors);
                    Assert.Equal(opened, Launcher.Requests.Count);
                    Environment.SetEnvironmentVariable("CA_DISCOURSE_PDF_URL", baseUrl + "CASupplyDiscourse.pdf");
                    phone.Do("tap California supply chain");
                    phone.Do("wait");
                    var file = Path.Combine(FileSystem.AppDataDirectory, "CASupplyDiscourse.pdf");
                    Assert.Equal(file, Launcher.Requests.Last());
                    Assert.Equal(pdf, File.ReadAllBytes(file));
                    Assert.Empty(phone.Errors);
                }
                finally
                {
                    Environment.SetEnvironmentVariable("CA_DISCOURSE_PDF_URL", null);
                }
            }
        }

        [Fact]
        public void SampleInfo_ShowsTheSwatchInfo_AndTheCartsSamplesWithTheirPrices()
        {
            var phone = PhoneAtHome(DateTime.UtcNow.AddDays(30), ProductType.Wet);
            phone.Do("tap Sample information");
            Assert.IsType<ColorSwatchInfoModal>(phone.CurrentPage);
            phone.Do("tap Cancel");
            phone.Do("tap MainMenu");
            phone.Do("tap Sample information");
            Assert.IsType<ColorSwatchInfoModal>(phone.CurrentPage);
            phone.Do("tap Cancel");

            // the help of a cart item shows its product with the price of product_prices
            phone.Do("tap MainCart");
            phone.Do("tap \ue02d");
            Assert.IsType<InformationModal>(phone.CurrentPage);
            Assert.Contains(GetValue("SampleInfo_Wet_Title") + "$5.99", phone.Screen);
            Assert.Empty(phone.Errors);
        }

        [Fact]
        public void Magazine_FromHome_OpensItsWebPage()
        {
            var phone = PhoneAtHome(DateTime.UtcNow.AddDays(30));
            phone.Do("tap Magazine");
            Assert.Equal(GetValue("URL_Magazine"), ShownUrl(phone));
            phone.Do("tap Done");
            Assert.IsType<HomePage>(phone.CurrentPage);
        }

        [Theory]
        [InlineData("😍", "StoreReviewConfirmationModal")]
        [InlineData("🙁", "FeedbackConfirmationModal")]
        public void ReviewPrompt_WhenDue_RatingGoesToTheStoreOrTheFeedbackPage_AndIsNotAskedAgainFor90Days(string face, string next)
        {
            var phone = PhoneAtHome(DateTime.UtcNow.AddDays(-1));
            phone.Do("tap MainFavs");
            Assert.IsType<ReviewPromptModal>(phone.CurrentPage);
            phone.Do("tap " + face);
            phone.Do("tap Yes");
            Assert.Equal(next, phone.CurrentPage.GetType().Name);
            var browsed = Browser.Requests.Count;
            phone.Do("tap Yes");
            if (face == "😍")
                Assert.Equal("https://play.google.com/store/apps/details?id=" + AppInfo.PackageName, Browser.Requests.Skip(browsed).Single());
            else
                Assert.Equal(GetValue("URL_Feedback_Qualtrics"), ShownUrl(phone));

            // the next prompt is due in about 90 days: not again on this run, nor after a restart
            var due = JsonFileHelper.ReadFile<User>("user.json").DateToShowRatingModal;
            Assert.InRange(due, DateTime.UtcNow.AddDays(89), DateTime.UtcNow.AddDays(181));
            phone.Do("back");
            phone.Do("tap MainHome");
            phone.Do("tap MainFavs");
            Assert.IsType<FavoritesPage>(phone.CurrentPage);
            // a later start asks the store for its own review prompt (show_native_rating_modal)
            var asked = Plugin.StoreReview.CrossStoreReview.Current.RequestCount;
            var again = new Phone(TextWriter.Null);
            again.Start();
            Assert.Equal(asked + 1, Plugin.StoreReview.CrossStoreReview.Current.RequestCount);
            again.Do("tap MainFavs");
            Assert.IsType<FavoritesPage>(again.CurrentPage);
            Assert.Empty(phone.Errors);
        }
    }
}
