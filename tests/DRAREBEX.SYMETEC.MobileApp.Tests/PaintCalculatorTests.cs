using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Pages;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class PaintCalculatorTests
    {
        [Fact]
        public void Wizard_FromHomeAndMenu_GivesTheCalculatorsResultsForTwoRooms()
        {
            var phone = StartTests.PhoneAtHome("Bedroom");

            // Room 1 from Home's tool card: a step without a choice does not go on.
            phone.Do("tap Paint calculator");
            phone.Do("tap Next");
            Assert.IsType<SetRoomDimensionsPage>(phone.CurrentPage);
            phone.Do("tap Small");
            phone.Do("tap Next");
            phone.Do("tap Next");
            Assert.IsType<SetRoomHeightPage>(phone.CurrentPage);
            phone.Do("tap Standard");
            phone.Do("tap Next");

            // Small, standard: walls (2.5*3 + 3*3)*2 = 33 m2; 20 doors take 50 m2 -> no area: the error toast, no step on.
            phone.Do("type Doors 20");
            phone.Do("tap Next");
            Assert.IsType<SetRoomDetailsPage>(phone.CurrentPage);
            Assert.Contains("Doors and windows cannot cover more than the walls.", phone.Screen);

            // No doors or windows, no drastic change: 33 m2 doubled for two coats = 66 m2 -> ceil(6.6) = 7 cans.
            phone.Do("type Doors 0");
            phone.Do("tap Next");
            phone.Do("tap Next");
            Assert.IsType<SetDrasticChangePage>(phone.CurrentPage);
            phone.Do("tap No");
            phone.Do("tap Next");
            Assert.IsType<ResultsPage>(phone.CurrentPage);
            Assert.Contains("You need 7 cans for 2 coats over 66 m².", phone.Screen);
            phone.Do("tap Finish");
            Assert.IsType<HomePage>(phone.CurrentPage);

            // Room 2 from the Menu: large, double height: walls (5.5*4 + 5.5*4)*2 = 88 m², less 2 doors (5) and
            // 3 windows (6) = 77 m², a drastic change (one coat, not doubled) -> ceil(7.7) = 8 cans.
            phone.Do("tap MainMenu");
            phone.Do("tap Paint calculator");
            phone.Do("tap Large");
            phone.Do("tap Next");
            phone.Do("tap Double height");
            phone.Do("tap Next");
            phone.Do("type Doors 2");
            phone.Do("type Windows 3");
            phone.Do("tap Next");
            phone.Do("tap Yes");
            phone.Do("tap Next");
            Assert.Contains("You need 8 cans for 1 coats over 77 m².", phone.Screen);

            // "Where to buy" opens the store locator page.
            phone.Do("tap Where to buy");
            Assert.Equal("https://www.norbenex.example/store-locator", MenuTests.ShownUrl(phone));
            Assert.Empty(phone.Errors);
        }
    }
}
