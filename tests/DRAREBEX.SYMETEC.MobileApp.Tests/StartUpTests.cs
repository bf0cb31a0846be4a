/*
 * Checks both ways the app starts on a data folder. A first run loads the brand data, walks the
 * welcome carousel to the project choice and stores the chosen room. A later run on the same
 * folder goes straight to Home with the saved project and cart. Both tests read their results from
 * the shared Globals.DataStore and from what Start and Do print.
 */
using System.IO;
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.BrandFiles;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Welcome;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Device;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class StartUpTests
    {
        [Fact]
        public void FirstRun_LoadsTheBrandData_ShowsTheWelcomeCarousel_WhoseEndOpensTheProjectChoice_AndTheChosenRoomIsHomesProject()
        {
            var phone = StartTests.NewPhone();
            var printed = phone.Start();

            Assert.Contains("== BottomImageLoadingScreen", printed);
            Assert.IsType<CarouselPage>(phone.CurrentPage);
            // The brand data is loaded at start, before anything is tapped: 147 colours, plus
            // families and painters.
            Assert.Equal(147, Globals.DataStore.AllColors.Count);
            Assert.NotEmpty(Globals.DataStore.ColorGroupings.Families);
            Assert.NotEmpty(Globals.DataStore.FindPainters);

            // Two Next taps reach the last welcome slide, which mentions Own; its Get started
            // leaves the carousel.
            phone.Do("tap Next");
            phone.Do("tap Next");
            Assert.Contains("Own", phone.Screen);
            printed = phone.Do("tap Get started");
            Assert.Contains("analytics: welcome_instructions_finish", printed);
            Assert.IsType<SetProjectPage>(phone.CurrentPage);

            phone.Do("tap Kitchen");
            phone.Do("tap Select a project");
            Assert.IsType<HomePage>(phone.CurrentPage);
            Assert.Contains("CURRENT PROJECT\nKitchen", phone.Screen.Replace("\r", ""));
            // The chosen room is saved to user.json as well as shown on Home.
            Assert.Equal("Kitchen", JsonFileHelper.ReadFile<User>("user.json").ProjectType);
            // the kitchen's one photo is the one recoloured
            Assert.Equal(6, Assert.Single(Globals.DataStore.ImagesForRecoloring).PhotoID);
            Assert.Empty(phone.Errors);
        }

        [Fact]
        public void LaterRun_GoesStraightToHome_WithTheUserAndTheCartAsLeft()
        {
            StartTests.PhoneAtHome("Bedroom");
            // A cart item added before the restart must come back from the saved order.
            Globals.DataStore.CurrentOrder.AddProductForColor("DRAREBEX1001-1", "First", ProductType.Adhesive);

            // a second start of the app on the same app data folder (HOME and ESSENTIALS_APP_DATA stay set)
            var again = new Phone(TextWriter.Null);
            var printed = again.Start();

            // The reopen is logged, and the carousel never shows.
            Assert.Contains("analytics: app_reopen", printed);
            Assert.DoesNotContain("CarouselPage", printed);
            Assert.IsType<HomePage>(again.CurrentPage);
            Assert.Contains("CURRENT PROJECT\nBedroom", again.Screen.Replace("\r", ""));
            // The bedroom project recolours photo 5, as the kitchen one recolours photo 6.
            Assert.Equal(5, Assert.Single(Globals.DataStore.ImagesForRecoloring).PhotoID);
            var product = Assert.Single(Globals.DataStore.CurrentOrder.OrderColors);
            Assert.Equal(("DRAREBEX1001-1", ProductType.Adhesive), (product.ColorNumber, product.ProductType));
            Assert.Empty(again.Errors);
        }
    }
}
