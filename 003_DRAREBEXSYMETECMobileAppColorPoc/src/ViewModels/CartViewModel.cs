/*
 * Keeps the cart's card list in step with the current order and drives checkout, the store locator
 * and browsing. The constructor subscribes to order-color changes and to the card collection, then
 * starts InitFeatures in the background; InitFeatures loads the product price table and runs
 * RefreshColors on the main thread. RefreshColors builds one card for each order color that
 * matches a known color. Any change to the collection, and any in-place quantity update, goes
 * through OnColorsCollectionChanged, which raises the bound notifications and recomputes Total.
 * Before checkout, card quantities are written back to the order through CartHelper.
 */
using MvvmHelpers;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Services;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class CartViewModel : ViewModelBase
    {
        /// <summary>
        /// Price table loaded by InitFeatures; it stays null until that finishes.
        /// </summary>
        private Dictionary<string, double> _ProductPrices;
        /// <summary>
        /// The price table instance the current cards were built with, compared by reference to
        /// _ProductPrices to tell whether the cards must be rebuilt.
        /// </summary>
        private Dictionary<string, double> _CardPrices;

        public CartViewModel()
        {
            Globals.DataStore.CurrentOrder.OrderColorsChanged += (sender, e) => RefreshColors();
            Colors.CollectionChanged += (sender, e) => OnColorsCollectionChanged();

            // Not awaited, so the view model can be used before prices have loaded.
            Task.Run(InitFeatures);
        }

        public string Count
        {
            get
            {
                // Sums quantities across cards; cards with 2 and 3 give "5", and an empty cart
                // gives an empty string rather than "0".
                var currCount = 0.0;
                foreach (var c in Colors)
                    currCount += c.ViewCartColor.Qty;
                return currCount == 0 ? string.Empty : currCount.ToString();
            }
        }

        public string ItemsText
        {
            get
            {
                // Relies on Count's string form: empty means no items, and "1" selects the
                // singular resource.
                if (Count == string.Empty)
                    return string.Empty;
                if (Count == "1")
                    return $"- {Count} {TranslateExtension.GetValue("Cart_Title_One_Item")}";
                return $"- {Count} {TranslateExtension.GetValue("Cart_Title_Items")}";
            }
        }

        #region Properties

        /// <summary>
        /// Count, ItemsText and ShowTotal are computed, so they must be announced by hand;
        /// UpdateTotal runs before ShowTotal is raised because ShowTotal reads Total.
        /// </summary>
        private void OnColorsCollectionChanged()
        {
            OnPropertyChanged("CanOrder");
            OnPropertyChanged("ShowMessage");
            OnPropertyChanged("Count");
            OnPropertyChanged("ItemsText");
            UpdateTotal();
            OnPropertyChanged("ShowTotal");
        }

        public bool CanOrder => Colors.Any();

        /// <summary>
        /// True only while the cart has items and the message has not been dismissed;
        /// OnDismissMessage sets the same preference key.
        /// </summary>
        public bool ShowMessage => !Preferences.Get("HasDimissedColorMessage", false) && CanOrder;

        public ObservableRangeCollection<CartColorCardViewModel> Colors { get; private set; } = new ObservableRangeCollection<CartColorCardViewModel>();

        private double _Total;
        public double Total
        {
            get => _Total;
            set
            {
                _Total = value;
                OnPropertyChanged("Total");
            }
        }

        public bool ShowTotal => Total != 0;

        #endregion Properties

        public void RefreshColors()
        {
            try
            {
                // When only quantities changed and the cards already use the current prices, the
                // existing cards are updated in place and the rebuild below is skipped.
                if (_CardPrices == _ProductPrices && TryUpdateQuantity())
                    return;

                // Rebuild path: order colors whose ColorNumber is not found in AllColors are
                // skipped, and when AllColors is null the whole chain yields null, so every color
                // is skipped.
                var viewCartColors = new List<CartColorCardViewModel>();
                foreach (var color in Globals.DataStore.CurrentOrder.OrderColors)
                {
                    // Wraps each known color in a ViewColor and takes the first one with the same
                    // ColorNumber.
                    var viewColor = Globals.DataStore.AllColors?.Select(c => new ViewColor(c)).FirstOrDefault(c => c.ColorNumber == color.ColorNumber);

                    if (viewColor != null)
                    {
                        var viewCartColor = new ViewCartColor(viewColor, _ProductPrices)
                        {
                            ColorName = viewColor.ColorName,
                            ProductType = color.ProductType
                        };
                        viewCartColor.SilentQtySet(color.Quantity);
                        viewCartColors.Add(new CartColorCardViewModel { ViewCartColor = viewCartColor });
                    }
                }
                // Clear and AddRange each raise CollectionChanged, so OnColorsCollectionChanged
                // runs once for the emptying and once for the refill.
                Colors.Clear();
                Colors.AddRange(viewCartColors, NotifyCollectionChangedAction.Add);
                // Records which price table the cards now use, so the next call can take the
                // in-place quantity path until new prices arrive.
                _CardPrices = _ProductPrices;
            }
            catch (Exception exc)
            {
                // A failure while building cards clears the stored profile and resets the app
                // before the alert is shown.
                ExceptionHelper.TrackAppCenterError(exc, "CartViewModel");
                DataService.ClearProfile();
                NavigationHelper.ResetApp();
                DisplayAlert(TranslateExtension.GetValue("ErrorTitle"), TranslateExtension.GetValue("CartErrorLoadingColors"), TranslateExtension.GetValue("Ok"));
            }
        }

        #region Commands

        /// <summary>
        /// Each property read creates a new Command instance.
        /// </summary>
        public Command OrderCommand => new Command(OnOrderSamples);
        public Command WhereToBuyCommand => new Command(OnWhereToBuy);
        /// <summary>
        /// ExploreColorCommand can execute only when AllowNavigation allows it.
        /// </summary>
        public Command ExploreColorCommand => new Command(OnExploreColor, AllowNavigation);
        public Command DismissMessageCommand => new Command(OnDismissMessage);

        private void UpdateTotal()
        {
            var currTotal = 0.0;
            // Adds each card's TotalPrice; cards priced 1.5 and 2.0 give 3.5. Setting Total raises
            // its change notification.
            foreach (var c in Colors)
                currTotal += c.ViewCartColor.TotalPrice;

            Total = currTotal;
        }

        private void UpdateQuantities()
        {
            foreach (var c in Colors)
                CartHelper.UpdatateQuantity(c.ViewCartColor.ColorNumber, c.ViewCartColor.ProductType, c.ViewCartColor.Qty);
        }

        private async void OnOrderSamples()
        {
            // Quantities edited on the cards are pushed back into the order before the shipping
            // page opens, so checkout sees the current values.
            UpdateQuantities();

            await RunTask(PushToPage(new ShippingInfoPage()), true, true);

            // Analytics are sent after navigation completes: NumSwatches is the summed quantity
            // and NumColors is the number of cards.
            var swatchCount = Colors.Select(x => x.ViewCartColor.Qty).Sum().ToString();
            var count = Colors.Count().ToString();
            DependencyService.Get<IAnalyticsManager>().SendEvent("cart_start_checkout", new List<string> { $"NumSwatches={swatchCount}", $"NumColors={count}" });
        }

        private void OnWhereToBuy()
        {
            // Constrained internet counts as online; any other access level shows the no-internet
            // alert instead of the store locator page.
            if (Connectivity.NetworkAccess == NetworkAccess.Internet ||
                Connectivity.NetworkAccess == NetworkAccess.ConstrainedInternet)
            {
                PushModal(new WebViewPage(TranslateExtension.GetValue("URL_StoreLocator")));
                DependencyService.Get<IAnalyticsManager>().SendEvent("store_locator_clicked", new List<string> { "FromCart" });
            }
            else
            {
                DisplayAlert(TranslateExtension.GetValue("NoInternet_Title"), TranslateExtension.GetValue("NoInternet_Checkout"), TranslateExtension.GetValue("Ok"));
                DependencyService.Get<IAnalyticsManager>().SendEvent("feedback_clicked_no_internet", new List<string> { "FromCart" });
            }
        }

        private async void OnExploreColor()
        {
            await SwitchToTab(TabType.MyColors, true);
            DependencyService.Get<IAnalyticsManager>().SendEvent("cart_add_from_favorites", null);
        }

        private void OnDismissMessage()
        {
            Preferences.Set("HasDimissedColorMessage", true);
            OnPropertyChanged("ShowMessage");
        }

        #endregion Commands

        #region Tasks

        private async Task InitFeatures()
        {
            var productPricingFeature = await FeaturesRegistry.GetFeatureAsync<IEnumerable<KeyValuePair<string, double>>>(FeatureKeys.ProductPrices);
            // A duplicate key in the feature's pairs makes ToDictionary throw. Assigning a new
            // dictionary also makes _CardPrices differ, which forces a full rebuild on the next
            // refresh.
            _ProductPrices = productPricingFeature.Value.ToDictionary(x => x.Key, x => x.Value);

            // RefreshColors changes the bound collection, so it is marshalled onto the main
            // thread.
            Device.BeginInvokeOnMainThread(RefreshColors);
        }

        #endregion Tasks

        /// <summary>
        /// If the new colors and old colors are identical except for the quantity, it is faster just to update the quantity than re-creating CartColorCardViewModels and adding.
        /// </summary>
        private bool TryUpdateQuantity()
        {
            // A different number of entries means colors were added or removed, which needs the
            // full rebuild.
            if (Globals.DataStore.CurrentOrder.OrderColors.Count != Colors.Count)
                return false;

            // Every order color must match some card on number, name and product type; only then
            // are the quantities copied across.
            if (Globals.DataStore.CurrentOrder.OrderColors.All(oc => Colors.Any(c => MatchCartColorToViewCartColor(oc, c.ViewCartColor))))
            {
                foreach (var color in Colors)
                {
                    var updatedColor = Globals.DataStore.CurrentOrder.OrderColors.FirstOrDefault(oc => MatchCartColorToViewCartColor(oc, color.ViewCartColor));
                    if (updatedColor != null)
                        color.ViewCartColor.SilentQtySet(updatedColor.Quantity);
                }

                // The collection itself did not change, so the notifications and the total are
                // raised by hand.
                OnColorsCollectionChanged();
                return true;
            }

            return false;
        }

        /// <summary>
        /// Match key used by TryUpdateQuantity; quantity is not part of the key, since it is the
        /// value being updated.
        /// </summary>
        private bool MatchCartColorToViewCartColor(CartColor cartColor, ViewCartColor viewCartColor)
        {
            return cartColor.ColorNumber == viewCartColor.ColorNumber
                && cartColor.ColorName == viewCartColor.ColorName
                && cartColor.ProductType == viewCartColor.ProductType;
        }
    }
}
