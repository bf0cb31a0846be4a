/*
 * Shows the outcome of the paint calculation and ends the flow. Both read-only properties read
 * straight from the shared Models.PaintCalculator.Instance, so they show whatever the last
 * Calculate call left there. The drastic-change step runs Calculate just before it pushes this
 * page. FinishCommand resets that shared model and returns to the root page. WhereToBuyCommand
 * opens the store locator only when the device reports internet access.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.ViewModels
{
    public class ResultsViewModel : ViewModelBase
    {
        public ResultsViewModel() : base()
        {

        }

        /// <summary>
        /// Passes the model's value through unchanged and raises no change notification, so a
        /// binding picks it up when it first reads the property.
        /// </summary>
        public string ResultsImage
        {
            get => Models.PaintCalculator.Instance.ResultsImage;
        }

        public string RecommendationText
        {
            // The translated template gets cans as {0}, coats as {1} and area as {2}. For example,
            // 3 cans, 2 coats and an area of 40 fill those slots in that order.
            get => string.Format(TranslateExtension.GetValue("PaintCalculator_Results_Recommendation"), Models.PaintCalculator.Instance.NumCans, Models.PaintCalculator.Instance.NumCoats, Models.PaintCalculator.Instance.Area);
        }

        public Command FinishCommand
        {
            // Each read of this property builds a new Command instance.
            get => new Command(async () =>
            {
                // The model is cleared before navigating, so it is already reset by the time the
                // root page appears.
                Models.PaintCalculator.Instance.Clear();
                DependencyService.Get<IAnalyticsManager>().SendEvent("paintcalc_finish", new List<string> { Classes.Globals.DataStore.UserInfo.ProjectType });
                await NavigationHelper.PopToRoot(true);
            });
        }

        public Command WhereToBuyCommand
        {
            get => new Command(() =>
            {
                // ConstrainedInternet counts as online here, so only None, Local and Unknown fall
                // through to the alert branch.
                if (Connectivity.NetworkAccess == NetworkAccess.Internet || Connectivity.NetworkAccess == NetworkAccess.ConstrainedInternet)
                {
                    PushModal(new WebViewPage(TranslateExtension.GetValue("URL_StoreLocator")), false);
                    DependencyService.Get<IAnalyticsManager>().SendEvent("store_locator_clicked", new List<string> { "FromPaintCalculator" });
                }
                else
                {
                    DisplayAlert(TranslateExtension.GetValue("NoInternet_Title"), TranslateExtension.GetValue("NoInternet_Checkout"), TranslateExtension.GetValue("Ok"));

                    DependencyService.Get<IAnalyticsManager>().SendEvent("feedback_clicked_no_internet", new List<string> { "FromPaintCalculator" });
                }
            });
        }
    }
}
