/*
 * Shows a menu bound to its own view model, with one click handler that wipes the user's profile:
 * it logs an analytics event, clears stored profile data, ends the tracked session, then resets
 * the app through the hosting tab page.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Services;
using System;
using Primer.Xamarin.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
    public partial class MenuPage : BasePage
    {
        private MenuViewModel _MenuViewModel;
        public MenuPage()
        {
            InitializeComponent();

            _MenuViewModel = new MenuViewModel();

            BindingContext = _MenuViewModel;
        }

        void Handle_Clicked(object sender, EventArgs e)
        {
            DependencyService.Get<IAnalyticsManager>().SendEvent("clear_profile", null);
            DataService.ClearProfile();
            SessionHelper.Instance.EndTrackSession();

            // The reset runs only when a navigation page directly hosts this page; otherwise the
            // profile data is still cleared.
            if(Parent is NavigationPage navigationPage)
            {
                var tabPage = navigationPage.Parent as BaseTabPage;
                tabPage.ResetApp();
            }
        }
    }
}
