using System;
using System.IO;
using System.Linq;
using Android.App;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.BrandFiles;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.DependencyServices;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Device;
using Xamarin.Forms;
using Xunit;

namespace DRAREBEX.SYMETEC.MobileApp.Tests
{
    public class StartTests
    {
        /// <summary>
        /// A phone with an empty app data folder (HOME and ESSENTIALS_APP_DATA moved to a new temp folder).
        /// </summary>
        internal static Phone NewPhone()
        {
            var folder = Path.Combine(Path.GetTempPath(), "colorpoc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("HOME", folder);
            Environment.SetEnvironmentVariable("ESSENTIALS_APP_DATA", folder);
            return new Phone(TextWriter.Null);
        }

        /// <summary>A first run through the welcome (Skip) and the choice of <paramref name="room"/> to Home.</summary>
        internal static Phone PhoneAtHome(string room)
        {
            var phone = NewPhone();
            phone.Start();
            phone.Do("tap Skip");
            phone.Do("tap " + room);
            phone.Do("tap Select a project");
            Assert.IsType<HomePage>(phone.CurrentPage);
            return phone;
        }

        /// <summary>A phone started at Home on a fresh data folder holding this profile (user.json) and, when given, this cart (order.json).</summary>
        internal static Phone PhoneAtHome(User user, Order order = null)
        {
            var phone = NewPhone();
            JsonFileHelper.SaveFile("user.json", user);
            if (order != null)
                JsonFileHelper.SaveFile("order.json", order);
            phone.Start();
            Assert.IsType<HomePage>(phone.CurrentPage);
            return phone;
        }

        [Fact]
        public void Start_RunsMainApplicationSplashAndMainActivity_WhichLoadsTheAppWithAndroidServices()
        {
            var phone = NewPhone();
            var printed = phone.Start();

            // SplashActivity (NoHistory) started MainActivity, which created the App and shows its loading screen.
            Assert.IsType<MainActivity>(Assert.Single(ActivityThread.Activities));
            Assert.IsType<MainApplication>(ActivityThread.Application);
            var app = Assert.IsType<App>(Xamarin.Forms.Application.Current);
            var navigation = Assert.IsType<NavigationPage>(app.MainPage);
            Assert.IsType<BottomImageLoadingScreen>(navigation.RootPage);
            Assert.StartsWith("== BottomImageLoadingScreen", printed.Split('\n').First(line => line.StartsWith("==")));

            Assert.IsType<AnalyticsManager>(DependencyService.Get<IAnalyticsManager>());
            Assert.IsType<RemoteConfigService>(DependencyService.Get<IRemoteConfigService>());
            Assert.IsType<ShareService>(DependencyService.Get<IShareImage>());
            var version = Assert.IsType<VersionAndBuild_Android>(DependencyService.Get<IAppVersionAndBuild>());
            Assert.Equal("1.0", version.GetVersionNumber());

            // a restart in the same process starts a new App
            NewPhone().Start();
            Assert.NotSame(app, Xamarin.Forms.Application.Current);
            Assert.IsType<MainActivity>(Assert.Single(ActivityThread.Activities));
        }
    }
}
