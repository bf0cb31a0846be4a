/*
 * Validates the shared shipping form and moves on to the review step. Each Is...Invalid property
 * reports false until _HasTriedSubmit is set, so no field shows an error before the first Continue
 * press. ContinueCommand calls IsShippingInfoValid, which sets that flag and raises change
 * notifications so bound views re-read every check. It returns true only when no check fails, and
 * only then is the review page pushed and an analytics event sent. States and Countries feed the
 * pickers.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.ViewModels
{
    public class ShippingInfoViewModel : ViewModelBase
    {

        #region Properties
        /// <summary>
        /// Set on the first Continue press and never cleared for the life of this view model.
        /// </summary>
        bool _HasTriedSubmit { get; set; }

        #endregion

        public ShippingInfo ShippingInfo { get; set; } = ShippingInfo.Instance;
            
        // Constructor
        public ShippingInfoViewModel()
        {
        }

        #region Property Validation

        public bool IsEmailInvalid => _HasTriedSubmit &&
            (string.IsNullOrEmpty(ShippingInfo.Email) ||
            !Regex.Match(ShippingInfo.Email, "^[\\w!#$%&amp;'*+\\-/=?\\^_`{|}~]+(\\.[\\w!#$%&amp;'*+\\-/=?\\^_`{|}~]+)*@((([\\-\\w]+\\.)+[a-zA-Z]{2,4})|(([0-9]{1,3}\\.){3}[0-9]{1,3}))$").Success);

        /// <summary>
        /// These fields are checked only for null or empty, so a value of spaces passes.
        /// </summary>
        public bool IsFirstNameInvalid => _HasTriedSubmit && string.IsNullOrEmpty(ShippingInfo.FirstName);

        public bool IsLastNameInvalid => _HasTriedSubmit && string.IsNullOrEmpty(ShippingInfo.LastName);

        public bool IsAddressInvalid => _HasTriedSubmit && string.IsNullOrEmpty(ShippingInfo.Address1);

        public bool IsCityInvalid => _HasTriedSubmit && string.IsNullOrEmpty(ShippingInfo.City);

        public bool IsStateInvalid => _HasTriedSubmit && string.IsNullOrEmpty(ShippingInfo.State);

        public bool IsZipInvalid => _HasTriedSubmit && string.IsNullOrEmpty(ShippingInfo.Zipcode);

        public bool IsCountryInvalid => _HasTriedSubmit && string.IsNullOrEmpty(ShippingInfo.Country);


        #endregion Property Validation

        #region Spinner Data

        public List<string> States => StateArray.Abbreviations();

        public List<string> Countries => CountryArray.Names();

        #endregion Spinner Data

        /// <summary>
        /// Fixed value for the step indicator; the review step uses 0.66.
        /// </summary>
        public double CheckoutProgress => 0.33;

        #region Commands

        public Command ContinueCommand
        {
            get => new Command(async () =>
            {
                if (IsShippingInfoValid())
                {
                    // The push is awaited through RunTask before the analytics event goes out.
                    await RunTask(PushToPage(new ReviewOrderPage()));

                    var analyticsManager = DependencyService.Get<Interfaces.IAnalyticsManager>();
                    analyticsManager.SendEvent("checkout_submit_info");
                }
            });
        }

        #endregion

        #region Private/Protected Testing/Validation functions

        bool IsShippingInfoValid()
        {
            // The flag is set first because every Is...Invalid getter returns false while it is
            // unset, which would let any form pass.
            _HasTriedSubmit = true;

            // Cause all the validation bindings to get updated
            OnPropertyChanged(nameof(IsEmailInvalid));
            // The getters are computed, so the view sees new results only when these notifications
            // are raised.
            OnPropertyChanged(nameof(IsFirstNameInvalid));
            OnPropertyChanged(nameof(IsLastNameInvalid));
            OnPropertyChanged(nameof(IsAddressInvalid));
            OnPropertyChanged(nameof(IsCityInvalid));
            OnPropertyChanged(nameof(IsStateInvalid));
            OnPropertyChanged(nameof(IsZipInvalid));
            OnPropertyChanged(nameof(IsCountryInvalid));

            // Assume that any of these converters are outputing 'true' will be invalid
            if (IsEmailInvalid ||
            IsFirstNameInvalid ||
            IsLastNameInvalid ||
            IsAddressInvalid ||
            IsCityInvalid ||
            IsStateInvalid ||
            IsZipInvalid ||
            IsCountryInvalid
            )
            { return false; }

            return true;
        }
        #endregion
    }
}
