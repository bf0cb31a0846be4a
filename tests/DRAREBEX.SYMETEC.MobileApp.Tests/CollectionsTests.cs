using System.IO;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorDetails;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Collections;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class CollectionsTests
    {
        [Fact]
        public void HomeShowsTheTrends_ATrendAndACuratedCollectionOpenWithTheirColoursNamesAndDescriptions_AColourOpensItsDetail()
        {
            var phone = StartTests.PhoneAtHome("Kitchen");
            // with both trends and curated collections in the data, the strip shows the styles
            Assert.Contains("Plan your project\nIndustrial\nWarm Traditional", phone.Screen.Replace("\r", ""));

            // a trend card of the strip opens its collection: resx name and description, its saved hero image, its colours
            var printed = phone.Do("tap Industrial");
            Assert.Contains("analytics: collection_clicked D1=Industrial D2=FromHome", printed);
            var industrial = Assert.IsType<CollectionPage>(phone.CurrentPage);
            Assert.Contains("The Industrial collection brings together colours", phone.Screen);
            Assert.True(File.Exists(((CollectionViewModel)industrial.BindingContext).ImageFileName));
            Assert.Equal(5, ((CollectionViewModel)industrial.BindingContext).Colors.Count);
            phone.Do("back");

            // the collections tile: curated collections and trends; a tab, then a collection with children, then one of them
            phone.Do("tap Collections");
            Assert.IsType<CuratedCollectionPage>(phone.CurrentPage);
            Assert.Contains("Get Inspired\nTrends\nThis year's colour trends.\nInspiration", phone.Screen.Replace("\r", ""));
            phone.Do("tap Inspiration");
            // the name and the short description come from the resx, not the data's "Color Palettes 2021"
            Assert.Contains("Colour Palettes 2021\nColours of the Colour Palettes 2021 collection.", phone.Screen.Replace("\r", ""));
            phone.Do("tap Colour Palettes 2021");
            Assert.Contains("Be True\nColours of the Be True collection.\nBe Well", phone.Screen.Replace("\r", ""));
            phone.Do("tap Be True");
            Assert.IsType<CollectionPage>(phone.CurrentPage);
            Assert.Contains("The Be True collection brings together colours", phone.Screen);
            phone.Do("back");
            phone.Do("back");
            phone.Do("back");

            phone.Do("tap Trends");
            Assert.Contains("Modern Classic\nColours of the Modern Classic collection.\nScandinavian", phone.Screen.Replace("\r", ""));
            phone.Do("tap Scandinavian");
            Assert.Contains("The Scandinavian collection brings together colours chosen to work well with each other.\n(#F6F3EC)", phone.Screen.Replace("\r", "").Replace("\n\n", "\n"));
            Assert.Empty(phone.Errors);

            // a colour opens its detail
            printed = phone.Do("tap #F6F3EC");
            Assert.Contains("analytics: color_clicked D1=DRAREBEX1005-1 D2=FromCollectionsScandinavian", printed);
            Assert.IsType<ColorDetailPage>(phone.CurrentPage);
            Assert.Contains("Chalk White", phone.Screen);
        }
    }
}
