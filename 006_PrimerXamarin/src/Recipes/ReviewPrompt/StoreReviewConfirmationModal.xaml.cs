/*
 * Shows a modal that asks the user, after giving a rating, whether to leave a store review, with
 * its emoji, title and button texts taken from the supplied model. Choosing to review opens the
 * platform's store page in an external browser, reports back through the model and then closes.
 * Declining reports a cancel and closes.
 */
using System;
using System.Globalization;
using Primer.Xamarin.Components;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace Primer.Xamarin.Recipes.ReviewPrompt
{
    public partial class StoreReviewConfirmationModal : Modal
    {
        private IStoreReviewConfirmationModel _storeReviewModel;
        public const string GooglePlayStoreLink = "https://play.google.com/store/apps/details?id={0}";
        public const string AppleAppStoreLinkWithRegion = "https://itunes.apple.com/{0}/app/contractor-action-solution/{1}?action=write-review";
        public const string AppleAppStoreLink = "https://itunes.apple.com/app/contractor-action-solution/{0}?action=write-review";

        /// <summary>
        /// The model is read at once, so it must not be null. The rating only picks the emoji.
        /// </summary>
        public StoreReviewConfirmationModal(IStoreReviewConfirmationModel storeReviewModel, int rating)
        {
            InitializeComponent();
            _storeReviewModel = storeReviewModel;
            RatingEmoji.Text = RatingHelper.ConvertRatingToEmoji(rating);
            Title.Text = _storeReviewModel.StoreReviewConfirmationTitle;
            LeaveReviewButton.Text = _storeReviewModel.StoreReviewConfirmationYes;
            NoThanksButton.Text = _storeReviewModel.StoreReviewConfirmationNo;
        }

        private async void LeaveReviewTapped(object sender, EventArgs e)
        {
            string storeReviewLink = string.Empty;
            if (Device.RuntimePlatform == "Android")
            {
                storeReviewLink = string.Format(GooglePlayStoreLink, _storeReviewModel.BundleOrAppId);
            }
            else if (Device.RuntimePlatform == "iOS")
            {
                // If reading the current region throws, the link is built without a region
                // segment.
                try
                {
                    string region = RegionInfo.CurrentRegion.Name.ToLower();
                    storeReviewLink = string.Format(AppleAppStoreLinkWithRegion, region, _storeReviewModel.BundleOrAppId);
                }
                catch 
                {
                    storeReviewLink = string.Format(AppleAppStoreLink, _storeReviewModel.BundleOrAppId);
                }
            }
            // The model is told only after the browser call completes, and the modal closes last.
            await Browser.OpenAsync(storeReviewLink, BrowserLaunchMode.External);
            _storeReviewModel.OnStoreReviewLeft();
            Close();
        }

        private void NoThanksButtonTapped(object sender, EventArgs e)
        {
            _storeReviewModel.OnStoreReviewCanceled();
            Close();
        }
    }
}
