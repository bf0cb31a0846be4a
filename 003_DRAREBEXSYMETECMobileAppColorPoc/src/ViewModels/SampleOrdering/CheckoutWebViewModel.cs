/*
 * Tracks a sample-order checkout shown in a web view modal, keeping the adhesive count, wet sample
 * count and total passed in at construction for analytics. When the modal closes, CloseModalAsync
 * asks the checkout status endpoint about the current order, reports whether checkout completed,
 * resets the order on success and pops the modal. CloseModalOnWebViewError pops the modal and
 * shows a localized alert instead. ShowActivityIndicator raises change notification on every set,
 * so a bound spinner follows it.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Newtonsoft.Json;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.SampleOrdering
{
    public class CheckoutWebViewModel : ViewModelBase
    {
        private int _NumAdhesive;
        private int _NumWet;
        private double _Total;
        private bool _ShowActivityIndicator;

        public CheckoutWebViewModel(int numAdhesive , int numWet , double total)
        {
            // Starts true so the spinner shows while the web view loads; the close methods turn it
            // off.
            ShowActivityIndicator = true;
            _NumAdhesive = numAdhesive;
            _NumWet = numWet;
            _Total = total;

        }

        public bool ShowActivityIndicator
        {
            get => _ShowActivityIndicator;
            set
            {
                _ShowActivityIndicator = value;
                OnPropertyChanged("ShowActivityIndicator");
            }
        }

        public async void CloseModalAsync()
        {
            ShowActivityIndicator = true;
            var bearerToken = "YOUR_ORDER_API_TOKEN";
            var baseURL = TranslateExtension.GetValue("Cart_Checkout_Url");
            // The current order's ID from the shared data store is sent as a query parameter next
            // to the token.
            var path = TranslateExtension.GetValue("Cart_Checkout_Endpoint_CheckStatus") + "?token=" + bearerToken + "&colorAppOrderId=" + Globals.DataStore.CurrentOrder.OrderID;
            var response = await APIHelper.ProcessAPIResponseAsync(baseURL, path, "", "");
            // A null response leaves the indicator on and the modal open. Any status other than OK
            // counts as incomplete, and only OK resets the order.
            if (response != null)
            {
                if (response.StatusCode == HttpStatusCode.OK)
                {
                    DependencyService.Get<IAnalyticsManager>().SendEvent("checkout_complete", new List<string> { $"NumAdhesive={_NumAdhesive}", $"NumWet={_NumWet}", _Total.ToString() });
                    Globals.DataStore.CurrentOrder.ResetOrder();
                }
                else
                {
                    DependencyService.Get<IAnalyticsManager>().SendEvent("checkout_incomplete", new List<string> { $"NumAdhesive={_NumAdhesive}", $"NumWet={_NumWet}" });
                }

                ShowActivityIndicator = false;
                PopModal();
            }
        }

        public void CloseModalOnWebViewError()
        {
            ShowActivityIndicator = false;
            PopModal();
            DisplayAlert(TranslateExtension.GetValue("Toast_WebViewError_Title"), TranslateExtension.GetValue("Toast_WebViewError_Message"), TranslateExtension.GetValue("Toast_WebViewError_Cancel"));
        }
    }
}
