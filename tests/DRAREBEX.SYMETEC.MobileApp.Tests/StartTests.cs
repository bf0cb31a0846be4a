using System;
using System.IO;
using System.Linq;
using Android.App;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.DependencyServices;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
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
        internal static Phone NewPhone(TextWriter output = null)
        {
            var folder = Path.Combine(Path.GetTempPath(), "colorpoc-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("HOME", folder);
            Environment.SetEnvironmentVariable("ESSENTIALS_APP_DATA", folder);
            return new Phone(output ?? TextWriter.Null);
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
