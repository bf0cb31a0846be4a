/*
 * Builds the menu's seven cards, each bound to a handler behind the navigation lock, and loads
 * four feature flags from the features registry for the page to bind to. Handlers switch tabs,
 * push pages through RunTask, or open a web page modally when the device is online, and each one
 * sends an analytics event. SetupFeatures is started from the constructor without being awaited.
 * The flag properties stay null until their lookups finish, and the page learns of each value
 * through property-change notifications.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
	using System;
	using System.Collections.Generic;
	using DRAREBEX.Mobile.FeatureToggling.Interfaces;
	using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
	using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
	using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards;
	using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
	using static Converters.TranslateExtension;
	using Xamarin.Forms;
	using Xamarin.Essentials;
	using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
	using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Pages;
	using DRAREBEX.SYMETEC.MobileApp.ColorPoc.FindPainter.Pages;

	public class MenuViewModel : ViewModelBase
	{
		public MenuViewModel()
		{
			MyColorsView = new MenuCard(GetValue("MenuPage_Favorites"),
										new Command(OnMyColorsClicked, AllowNavigation),
										"\ue037");

			CartView = new MenuCard(GetValue("MenuPage_Cart"),
									new Command(OnCartClicked, AllowNavigation),
									"\ue00f");

			StoreLocatorView = new MenuCard(GetValue("MenuPage_StoreLocator"),
											new Command(OnStoreLocatorClicked, AllowNavigation),
											"\ue02e");

			SampleInfoView = new MenuCard(GetValue("MenuPage_SampleInfo"),
										  new Command(OnSampleInfoClicked, AllowNavigation),
										  "\ue00d");

			FeedbackView = new MenuCard(GetValue("MenuPage_Feedback"),
										new Command(OnFeedbackClicked, AllowNavigation),
										"\ue001");

			PaintCalculatorView = new MenuCard(GetValue("MenuPage_PaintCalculator"),
											   new Command(OnPaintCalculatorClicked, AllowNavigation),
											   "\ue02f");

			FindPainterView = new MenuCard(GetValue("MenuPage_FindPainter"),
										   new Command(OnFindPainterClicked, AllowNavigation),
										   "\ue057");

			// The constructor returns before any flag is loaded. Because SetupFeatures is async
			// void, a failure there is not seen by whoever created the view model.
			SetupFeatures();
		}

		public bool IsUserLoggedIn { get; set; }

		public string UserFirstName { get; set; }

		public string UserFirstLetter { get; set; }

		public ContentView MyColorsView { get; set; }
		public ContentView CartView { get; set; }
		public ContentView FeedbackView { get; set; }
		public ContentView StoreLocatorView { get; set; }
		public ContentView SampleInfoView { get; set; }
		public ContentView PaintCalculatorView { get; set; }
		public ContentView FindPainterView { get; set; }

		/// <summary>
		/// This is read from the shared data store on every access and raises no change
		/// notification of its own.
		/// </summary>
		public bool HasEcommerce => Globals.DataStore.HasEcommerce;

		IFeature<bool> _ShowHeaderBanner;
		/// <summary>
		/// SetProperty raises a change only when the new flag object differs from the stored one.
		/// </summary>
		public IFeature<bool> ShowHeaderBanner
		{
			get => _ShowHeaderBanner;
			set => SetProperty(ref _ShowHeaderBanner, value);
		}

		IFeature<bool> _ShowBackgroundImage;
		public IFeature<bool> ShowBackgroundImage
		{
			get => _ShowBackgroundImage;
			set => SetProperty(ref _ShowBackgroundImage, value);
		}

		IFeature<bool> _ShowPaintCalculator;

		public IFeature<bool> ShowPaintCalculator
		{
			get => _ShowPaintCalculator;
			set => SetProperty(ref _ShowPaintCalculator, value);
		}

		/// <summary>
		/// Unlike the other flags, this setter raises a change on every assignment, even when the
		/// same value is assigned again.
		/// </summary>
		IFeature<bool> _ShowFindPainter;
		public IFeature<bool> ShowFindPainter
		{
			get => _ShowFindPainter;
			set
			{
				_ShowFindPainter = value;
				OnPropertyChanged(nameof(ShowFindPainter));
			}
		}

		/// <summary>
		/// The lookups are awaited one at a time in this order. If one throws, the flags after it
		/// stay null.
		/// </summary>
		async void SetupFeatures()
		{
			ShowHeaderBanner = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowHeaderBanner);
			ShowBackgroundImage = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowBackgroundImage);
			ShowPaintCalculator = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowPaintCalculator);
			ShowFindPainter = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowFindPainter);
		}

		/// <summary>
		/// Passing true for isPopToRoot asks the navigation helper to return to the tab's root
		/// page. RunTask's defaults lock navigation and show any error in an alert.
		/// </summary>
		async void OnMyColorsClicked()
		{
			await RunTask(SwitchToTab(TabType.MyColors, true));
			DependencyService.Get<IAnalyticsManager>().SendEvent("menu_item_clicked", new List<string> { "MyColors" });
		}

		async void OnCartClicked()
		{
			await RunTask(SwitchToTab(TabType.Cart, true));
			DependencyService.Get<IAnalyticsManager>().SendEvent("menu_item_clicked", new List<string> { "Cart" });
		}

		void OnFeedbackClicked()
		{
			// Both full and constrained internet count as online. Any other access state shows the
			// no-internet alert instead of opening the page.
			if (Connectivity.NetworkAccess == NetworkAccess.Internet
				|| Connectivity.NetworkAccess == NetworkAccess.ConstrainedInternet)
			{
				PushModal(new WebViewPage(GetValue("URL_Feedback")));
				DependencyService.Get<IAnalyticsManager>().SendEvent("menu_item_clicked", new List<string> { "ProvideFeedback" });
			}
			else
			{
				DisplayAlert(GetValue("NoInternet_Title"), GetValue("NoInternet_Checkout"), GetValue("Ok"));
				DependencyService.Get<IAnalyticsManager>().SendEvent("feedback_clicked_no_internet", null);
			}
		}

		void OnStoreLocatorClicked()
		{
			if (Connectivity.NetworkAccess == NetworkAccess.Internet
				|| Connectivity.NetworkAccess == NetworkAccess.ConstrainedInternet)
			{
				PushModal(new WebViewPage(GetValue("URL_StoreLocator")));
				DependencyService.Get<IAnalyticsManager>().SendEvent("store_locator_clicked", new List<string> { "FromMenu" });
			}
			else
			{
				DisplayAlert(GetValue("NoInternet_Title"), GetValue("NoInternet_Checkout"), GetValue("Ok"));
				DependencyService.Get<IAnalyticsManager>().SendEvent("feedback_clicked_no_internet", new List<string> { "FromMenu" });
			}
		}

		void OnSampleInfoClicked()
		{
			Helpers.ProductHelper.ShowSampleModal(string.Empty, "FromMenu");
			DependencyService.Get<IAnalyticsManager>().SendEvent("menu_item_clicked", new List<string> { "SampleInfo" });
		}

		/// <summary>
		/// Both events are sent after the push completes or fails. The second one carries the
		/// project type currently held in the shared data store.
		/// </summary>
		async void OnPaintCalculatorClicked()
		{
			await RunTask(PushToPage(new SetRoomDimensionsPage()));

			DependencyService.Get<IAnalyticsManager>().SendEvent("paintcalc_clicked", new List<string> { "FromMenu" });
			DependencyService.Get<IAnalyticsManager>().SendEvent("paintcalc_start", new List<string> { Globals.DataStore.UserInfo.ProjectType });
		}

		async void OnFindPainterClicked()
		{
			await RunTask(PushToPage(new FindPainterPage()));
			DependencyService.Get<IAnalyticsManager>().SendEvent("find_painter_clicked", new List<string> { "FromMenu" });
		}

		/// <summary>
		/// A new Command is built each time this property is read, using the same navigation guard
		/// as the menu cards.
		/// </summary>
		public Command LegalCommand => new Command(OnLegalClicked, AllowNavigation);

		async void OnLegalClicked()
		{
			await RunTask(PushToPage(new Pages.Menu.LegalPage()));
			DependencyService.Get<IAnalyticsManager>().SendEvent("menu_item_clicked", new List<string> { "LegalNotices" });
		}
	}
}
