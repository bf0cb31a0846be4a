/*
 * Sets up the Xamarin.Forms application. The constructor loads the white-label settings, then
 * builds a feature registry from an embedded JSON defaults file and a remote config service. It
 * records the current internet reachability in the shared data store and keeps that flag updated
 * through a connectivity event, then shows a loading page. OnStart starts App Center crash
 * reporting with per-platform ids from the white-label settings and sends a first-open or reopen
 * analytics event. White-label Init must run first, since InitFeatureToggling and OnStart both
 * read its values.
 */
using System;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Crashes;
using GALMEZA.SYMETEC.MobileApp.ColorPoc.Behaviors;
using DRAREBEX.Mobile.FeatureToggling.Implementation;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using static DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.WhiteLabelingConfig;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.DebugRainbows;
using Xamarin.Forms.PlatformConfiguration.AndroidSpecific;
using Xamarin.Forms.Xaml;
using Application = Xamarin.Forms.Application;
using NetworkAccess = Xamarin.Essentials.NetworkAccess;

[assembly: XamlCompilation(XamlCompilationOptions.Compile)]

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc
{
	public partial class App : Application
	{
		#region Properties
		public static int ScreenHeight { get; set; }
		public static int ScreenWidth { get; set; }
		#endregion

		#region Constructor
		public App()
		{
			InitializeComponent();

			WhiteLabelingConfig.WhiteLabelingConfig.Instance.Init();

			InitFeatureToggling();

			// Only Internet and ConstrainedInternet count as online; the connectivity handler
			// subscribed below applies the same rule to later changes.
			var internetStatus = Connectivity.NetworkAccess;
			if (internetStatus == NetworkAccess.Internet || internetStatus == NetworkAccess.ConstrainedInternet)
			{
				DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals.DataStore.HasInternet = true;
			}
			else
			{
				DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals.DataStore.HasInternet = false;
			}

			// This setting applies only on Android: with Pan, the window shifts instead of
			// resizing when the soft keyboard opens.
			Xamarin.Forms.PlatformConfiguration.AndroidSpecific.Application.SetWindowSoftInputModeAdjust(this, WindowSoftInputModeAdjust.Pan);

			Connectivity.ConnectivityChanged += Connectivity_ConnectivityChanged;

			SessionHelper.Instance.SessionDuration = TimeSpan.FromMinutes(10);

			// The loading page is wrapped in a NavigationPage so that later pages can be pushed
			// onto its stack.
			MainPage = new NavigationPage(new BottomImageLoadingScreen());
		}
		#endregion

		#region Lifecycle Events 
		protected override void OnStart()
		{
			// The App Center secret combines both platform ids as "ios=...;android=...;", and only
			// the Crashes service is started.
			AppCenter.Start($"ios={WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppCenterIOSId};android={WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppCenterAndroidId};", typeof(Crashes));

			if (VersionTracking.IsFirstLaunchEver)
			{
				// On iOS, Keychain entries can survive an uninstall, so clearing them on the first
				// launch keeps a reinstall from reading old values.
				SecureStorage.RemoveAll();
				DependencyService.Get<IAnalyticsManager>().SendEvent("app_first_open_after_install");
			}
			else
			{
				DependencyService.Get<IAnalyticsManager>().SendEvent("app_reopen");
			}
		}

		void Connectivity_ConnectivityChanged(object sender, ConnectivityChangedEventArgs e)
		{
			switch (e.NetworkAccess)
			{
				case NetworkAccess.Internet:
				case NetworkAccess.ConstrainedInternet:
					DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals.DataStore.HasInternet = true;
					break;
				// Every other access level, such as Local, None or Unknown, marks the app as
				// offline.
				default:
					DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals.DataStore.HasInternet = false;
					break;
			}
		}

		private void EnableDebugRainbows(bool shouldUseDebugRainbows)
		{
			Resources.Add(new Style(typeof(ContentPage))
			{
				ApplyToDerivedTypes = true,
				Setters =
				{
					new Setter
					{
						Property = DebugRainbow.ShowColorsProperty,
						Value = shouldUseDebugRainbows
					}
				}
			});
		}

		protected override void OnSleep ()
		{
		}

		protected override void OnResume ()
		{
		}

		private void InitFeatureToggling()
		{
			string defaultConfigFilePath = $"DRAREBEX.SYMETEC.MobileApp.ColorPoc.Resources.ConfigDefaults.json";
			// A null or empty AppKey, or "Base", keeps the shared defaults. Any other key, e.g.
			// "X", selects "DRAREBEX.SYMETEC.MobileApp.ColorPoc.Resources.X.ConfigDefaults.json",
			// embedded in this assembly.
			if (!string.IsNullOrEmpty(WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppKey) && WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppKey != "Base")
            {
				defaultConfigFilePath = $"DRAREBEX.SYMETEC.MobileApp.ColorPoc.Resources.{WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppKey}.ConfigDefaults.json";
			}

			// The reader loads the chosen embedded defaults file from this assembly, and the
			// factory pairs it with the remote config service resolved from DependencyService.
			FeaturesSourceFactory featuresSourceFactory = new FeaturesSourceFactory(new ResourceFileFeatureConfigReader(GetType().Assembly, defaultConfigFilePath), DependencyService.Get<IRemoteConfigService>());
			// It is registered as a singleton, so each DependencyService.Get<IFeaturesRegistry>
			// call returns this same instance.
			DependencyService.RegisterSingleton<IFeaturesRegistry>(new FeaturesRegistry(featuresSourceFactory));
		}
		#endregion
	}
}
