/*
 * Shows the order review step and submits the order. The constructor starts SetOrderColors, which
 * loads product prices from a feature toggle and builds one card per current-order color that
 * matches a known color; those cards then replace the contents of Colors. SubmitOrderCommand sends
 * the shared ShippingInfo to the checkout service while IsBusy is set. On success it reports
 * analytics from Colors, resets the current order and opens the confirmation modal. On failure it
 * shows a localized error alert.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.Services;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System;
using System.Collections.Generic;
using System.Linq;
using MvvmHelpers;
using System.Runtime.Versioning;
using Xamarin.Essentials;
using Xamarin.Forms;
using System.Collections.ObjectModel;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.ViewModels
{
    public class ReviewOrderViewModel : ViewModelBase
    {
        #region Properties

        /// <summary>
        /// Set from the price feature in SetOrderColors and handed to every ViewCartColor so each
        /// card can price its color.
        /// </summary>
        Dictionary<string, double> _ProductPrices;
        public ShippingInfo ShippingInfo { get; set; } = ShippingInfo.Instance;
        public ObservableRangeCollection<CartColorCardViewModel> Colors { get; private set; } = new ObservableRangeCollection<CartColorCardViewModel>();

        #endregion
        // Constructor
        public ReviewOrderViewModel()
        {
            IsBusy = false;
            // SetOrderColors is async void, so the constructor returns before the prices arrive
            // and Colors stays empty until the feature lookup finishes.
            SetOrderColors();
        }

        /// <summary>
        /// Fixed value for the step indicator; the shipping step uses 0.33.
        /// </summary>
        public double CheckoutProgress => 0.66;

        #region Commands

        public Command SubmitOrderCommand
        {
            get => new Command(async () =>
            {
                IsBusy = true;
                bool orderSuccess = await NorbenexCheckoutService.Checkout(ShippingInfo);
                IsBusy = false;
                if (orderSuccess)
                {
                    // Analytics reads Colors, which still holds this screen's cards, so it runs
                    // before the order is reset.
                    SendAnalyticUpdate();
                    Globals.DataStore.CurrentOrder.ResetOrder();
                    PushModal(new OrderConfirmationPage(), false);
                }
                else
                {
                    DisplayAlert(
                        "Checkout_ReviewOrder_ErrorPopup_Title".GetValue(),
                        "Checkout_ReviewOrder_ErrorPopup_Message".GetValue(),
                        "Checkout_ReviewOrder_ErrorPopup_Cancel".GetValue());
                }
            });
        }

        #endregion
        private async void SetOrderColors()
        {
            DRAREBEX.Mobile.FeatureToggling.Interfaces.IFeature<IEnumerable<KeyValuePair<string, double>>> productPrices = await FeaturesRegistry.GetFeatureAsync<IEnumerable<KeyValuePair<string, double>>>(FeatureKeys.ProductPrices);
            // ToDictionary throws ArgumentException if the feature yields the same key twice.
            _ProductPrices = productPrices.Value.ToDictionary(x => x.Key, x => x.Value);
            var ordercolorlist = new List<CartColorCardViewModel>();
            foreach (var color in Globals.DataStore.CurrentOrder.OrderColors)
            {
                // If AllColors is null, matchedColor is null and this order color is skipped, as
                // is any color whose number matches no known color.
                var colors = Globals.DataStore.AllColors?.Select(c => new ColorPoc.Models.ViewColor(c));
                var matchedColor = colors?.FirstOrDefault(c => c.ColorNumber == color.ColorNumber);
                if (matchedColor != null)
                {
                    var viewcartcolor = new ColorPoc.Models.ViewCartColor(matchedColor, _ProductPrices)
                    {
                        ColorName = matchedColor.ColorName,
                        ProductType = color.ProductType
                    };

                    viewcartcolor.SilentQtySet(color.Quantity);

                    ordercolorlist.Add(new CartColorCardViewModel
                    {
                        ViewCartColor = viewcartcolor
                    });
                }
            }
            // Replacing the contents in one Clear plus AddRange keeps the same collection instance
            // bound to the view.
            Colors.Clear();
            Colors.AddRange(ordercolorlist);
        }

        private void SendAnalyticUpdate()
        {
            // Works from a snapshot copy of the cards.
            var ordercolors = new ObservableCollection<CartColorCardViewModel>(Colors);
            string colors = string.Join(",", ordercolors.Select(x => x.ViewCartColor.ColorNumber).ToList());
            // Color numbers are comma-joined and cut to 100 characters, possibly mid-number; for
            // example, 25 four-digit numbers give 124 characters and only the first 100 are sent.
            if (colors.ToCharArray().Count() > 100)
            {
                colors = colors.Substring(0, 100);
            }            
            // Sums Qty across all cards; quantities 2 and 3 give 5.
            int totalqty = Colors.Select(x => x.ViewCartColor.Qty).Sum();

            var analyticsManager = DependencyService.Get<Interfaces.IAnalyticsManager>();
            // The payload order is the truncated color list, the number of cards, then the total
            // quantity.
            analyticsManager.SendEvent("checkout_review_submit_info", new List<string>() { colors, ordercolors.Count().ToString(), totalqty.ToString() });
        }
    }
}
