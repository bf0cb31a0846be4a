/*
 * Builds the app's tab bar from separate navigation stacks for home, favorites, cart and menu,
 * adding the cart tab only when the data store reports e-commerce. Tab setup is queued to the main
 * thread from the constructor, so the page fields stay null until that call runs. Each tab change
 * clears IsSelected on the previous tab's view model, sets it on the new one, sends analytics
 * events and raises UpdateIcons. Entering the favorites tab may also show a review popup, gated by
 * a feature flag and a stored date. Public methods let other code switch tabs or pop every stack
 * back to its root.
 */
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Primer.Xamarin.Recipes.ReviewPrompt;
using Rg.Plugins.Popup.Pages;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Rg.Plugins.Popup.Services;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
	public partial class BaseTabPage : TabbedPage
	{
		Page _HomePage;
		Page _MyFavsPage;
		Page _CartPage;
		Page _MenuPage;

		/// <summary>
		/// Holds the previously selected tab, so the change handler can deselect its view model
		/// before recording the new tab.
		/// </summary>
		Page currentPage;

		public event EventHandler UpdateIcons;

		public BaseTabPage()
		{
			InitializeComponent();

			// SetupTabs is queued, not run inline, so the tab fields and Children stay empty until
			// the main thread processes it.
			Device.BeginInvokeOnMainThread(() =>
			{
				SetupTabs();
			});
		}

		public void SetupTabs()
		{
			_HomePage = new NavigationPage(new HomePage()) { IconImageSource = AppConstants.MainHome_Selected};

			// On iOS the home tab starts with the plain icon instead of the selected variant.
			if (Device.RuntimePlatform == Device.iOS)
			{
				_HomePage.IconImageSource = AppConstants.MainHome;
			}

			_MyFavsPage = new NavigationPage(new FavoritesPage()) { IconImageSource = AppConstants.MainFavs };
			_CartPage = new NavigationPage(new CartPage()) { IconImageSource = AppConstants.MainCart };
			_MenuPage = new NavigationPage(new MenuPage()) { IconImageSource = AppConstants.MainMenu };

			Children.Add(_HomePage);
			Children.Add(_MyFavsPage);

			if (Globals.DataStore.HasEcommerce)
			{
				Children.Add(_CartPage);
			}

			Children.Add(_MenuPage);
			CurrentPageChanged += Handle_CurrentPageChanged;

			// Seeding currentPage here gives the change handler a previous tab to deselect on its
			// first call.
			currentPage = CurrentPage = Children[0];
		}

		/// <summary>
		/// This causes the app to switch to "Home" tab and pops to root on each page
		/// </summary>
		public void ResetApp()
		{
			// Visits the tabs from last to first, popping each stack to its root, so the app ends
			// on the home tab.
			Device.BeginInvokeOnMainThread(async () =>
			{
				//Let's hit the floor before hitting the roof
				CurrentPage = _MenuPage;
				await _MenuPage.Navigation.PopToRootAsync();

				if (Children.Contains(_CartPage))
				{
					CurrentPage = _CartPage;
				}
				// The cart stack is popped and its root view model refreshed even when the cart
				// tab is not among Children.
				await _CartPage.Navigation.PopToRootAsync();
				// After popping, index 0 is the root page, so its BindingContext is the tab's root
				// view model.
				var cartView = _CartPage.Navigation.NavigationStack[0].BindingContext as CartViewModel;
				cartView?.RefreshColors();

				CurrentPage = _MyFavsPage;
				await _MyFavsPage.Navigation.PopToRootAsync();
				var favsView = _MyFavsPage.Navigation.NavigationStack[0].BindingContext as FavoritesViewModel;

				// currentPage is set directly as well as through CurrentPage, keeping it on home
				// after the queued sequence.
				currentPage = CurrentPage = _HomePage;
				await _HomePage.Navigation.PopToRootAsync();
			});
		}

		public async Task SwitchToHomeTab(bool isPopToRoot = false)
		{
			CurrentPage = _HomePage;

			if (isPopToRoot)
			{
				await _HomePage.Navigation.PopToRootAsync();
			}
		}

		public async Task SwitchToMyColorsTab(bool isPopToRoot = false)
		{
			CurrentPage = _MyFavsPage;

			if (isPopToRoot)
			{
				await _MyFavsPage.Navigation.PopToRootAsync();
			}
		}

		public async Task SwitchToCartTab(bool isPopToRoot = false)
		{
			CurrentPage = _CartPage;

			if (isPopToRoot)
			{
				await _CartPage.Navigation.PopToRootAsync();
			}
		}

		public async Task SwitchToMenuTab(bool isPopToRoot = false)
		{
			CurrentPage = _MenuPage;

			if (isPopToRoot)
			{
				await _MenuPage.Navigation.PopToRootAsync();
			}
		}

		void Handle_CurrentPageChanged(object sender, System.EventArgs e)
		{
			var toUpdate = currentPage.BindingContext as DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces.IIconChange;

			if (toUpdate != null)
			{
				toUpdate.IsSelected = false;
			}

			currentPage = CurrentPage;

			var curTab = CurrentPage.BindingContext as DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces.IIconChange;

			if (curTab != null)
			{
				curTab.IsSelected = true;
			}

			var trackingLabel = string.Empty;

			if (CurrentPage == _HomePage)
			{
				trackingLabel = "HomeTab";
			}
			else if (CurrentPage == _MyFavsPage)
			{
				trackingLabel = "MyColorsTab";
				// When MyColors is null, the conditional access gives a null string, and the event
				// list holds that null.
				var numberOfMyColors = Globals.DataStore.UserInfo.MyColors?.Count().ToString();
				DependencyService.Get<IAnalyticsManager>().SendEvent("my_color_count", new List<string>() { numberOfMyColors });
			}
			else if (CurrentPage == _CartPage)
			{
				trackingLabel = "CartTab";
			}
 			else if (CurrentPage == _MenuPage)
			{
				trackingLabel = "MenuTab";
			}

			DependencyService.Get<IAnalyticsManager>().SendEvent("nav_tab_clicked", new List<string> { trackingLabel });
			UpdateIcons?.Invoke(this, EventArgs.Empty);
		}

		protected override bool OnBackButtonPressed()
		{
			// Only pops when the current tab's stack has more than one page; at a root page,
			// returning true consumes the press.
			if (CurrentPage.Navigation.NavigationStack.Count > 1)
			{
				return base.OnBackButtonPressed();
			}
			return true;
		}

		protected override async void OnCurrentPageChanged ()
		{
			base.OnCurrentPageChanged();

			if (CurrentPage == _MyFavsPage)
			{
				await TryToShowRatingPrompt();
			}
		}

		private async Task TryToShowRatingPrompt()
		{
			var ratingModalDate = Globals.DataStore.UserInfo.DateToShowRatingModal;
			var featureResult = await DependencyService.Resolve<IFeaturesRegistry>().GetFeatureAsync<bool>(FeatureKeys.ShowRatingModal);

			// The prompt shows only when the flag lookup returns a result, its value is true, and
			// the stored date is earlier than now.
			if (featureResult != null
				&& featureResult.Value
				&& DateTime.Compare(ratingModalDate, DateTime.Now) < 0)
			{
				// The next allowed date is saved before the popup is pushed. For example, a prompt
				// shown today makes the next one eligible 90 days later, stored in UTC.
				Globals.DataStore.UserInfo.DateToShowRatingModal = DateTime.Now.AddDays(90).ToUniversalTime();

				PopupPage reviewPromptPage = new ReviewPromptModal(new ReviewPromptViewModel());
				await PopupNavigation.Instance.PushAsync(reviewPromptPage, true);

				DependencyService.Get<IAnalyticsManager>().SendEvent("review_show_rating_modal");
			}
		}
	}
}
