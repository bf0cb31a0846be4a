/*
 * Supplies the text and callbacks for an in-app review flow made of a rating modal, a feedback
 * confirmation and a store-review confirmation. Each label is read through TranslateExtension when
 * accessed, so it follows the current language. Most callbacks send one analytics event through
 * the globally registered IAnalyticsManager, and submitting a rating also records its group as a
 * user property. Leaving feedback or a store review moves the next rating-modal date 180 days
 * ahead in the shared user info.
 */
using Primer.Xamarin.Recipes.ReviewPrompt;
using Xamarin.Forms;
using Xamarin.Essentials;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.WhiteLabelingConfig;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using System.Collections.Generic;
using System;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models
{
    public class ReviewPromptViewModel : IReviewPromptViewModel, IFeedbackConfirmationModel, IStoreReviewConfirmationModel
    {
        private enum RatingGroup
        {
            Detractor,
            Neutral,
            Promoter
        }

        #region IReviewPromptViewModel

        public string ReviewPromptTitle => TranslateExtension.GetValue("MyColors_ReviewPromptModal_Title");
        public string BadRatingTooltip => TranslateExtension.GetValue("MyColors_ReviewPromptModal_Bad");
        public string GoodRatingTooltip => TranslateExtension.GetValue("MyColors_ReviewPromptModal_Good");
        public string ReviewPromptSubmit => TranslateExtension.GetValue("MyColors_ReviewPromptModal_Yes");
        public string ReviewPromptDismiss => TranslateExtension.GetValue("MyColors_ReviewPromptModal_No");

        public string FeedbackConfirmationTitle => TranslateExtension.GetValue("MyColors_FeedbackConfirmationModal_Title");
        public string FeedbackConfirmationYes => TranslateExtension.GetValue("MyColors_FeedbackConfirmationModal_Yes");
        public string FeedbackConfirmationNo => TranslateExtension.GetValue("MyColors_FeedbackConfirmationModal_No");

        /// <summary>
        /// On iOS the store needs the App Store ID from the white-label config; every other
        /// platform uses the app's package name from Xamarin.Essentials.
        /// </summary>
        public string BundleOrAppId => 
        Device.RuntimePlatform == "iOS" ? WhiteLabelingConfig.WhiteLabelingConfig.Instance.AppStoreIOSId : AppInfo.PackageName;

        public string StoreReviewConfirmationTitle => TranslateExtension.GetValue("MyColors_StoreReviewConfirmationModal_Title");
        public string StoreReviewConfirmationYes => TranslateExtension.GetValue("MyColors_StoreReviewConfirmationModal_Yes");
        public string StoreReviewConfirmationNo => TranslateExtension.GetValue("MyColors_StoreReviewConfirmationModal_No");
        /// <summary>
        /// Sends the raw rating and its group together as event parameters, then stores the same
        /// group as the user property in_app_review_group.
        /// </summary>
        public void OnSubmitReview(int rating)
        {
            DependencyService.Get<IAnalyticsManager>(DependencyFetchTarget.GlobalInstance)
                .SendEvent($"review_in_app_rating", new List<string> { rating.ToString(), GetRatingGroup(rating)});
            DependencyService.Get<IAnalyticsManager>(DependencyFetchTarget.GlobalInstance)
                .SetUserProperty($"in_app_review_group", GetRatingGroup(rating));
        }

        public void OnSubmitPositiveReview()
        {
            DependencyService.Get<IAnalyticsManager>(DependencyFetchTarget.GlobalInstance)
                .SendEvent($"review_show_store_review_modal");
        }

        public void OnSubmitNegativeReview()
        {
            DependencyService.Get<IAnalyticsManager>(DependencyFetchTarget.GlobalInstance)
                .SendEvent($"review_show_feedback_modal");
        }

        public void OnDismissReview()
        {
            DependencyService.Get<IAnalyticsManager>(DependencyFetchTarget.GlobalInstance)
                .SendEvent($"review_dismiss_rating_modal");
        }

        /// <summary>
        /// Opens the feedback survey as a modal web page, with its URL taken from the translation
        /// resources; because the method is async void, navigation exceptions are not returned to
        /// the caller.
        /// </summary>
        public async void GiveFeedback()
        {
            WebViewPage webViewPage = new WebViewPage(TranslateExtension.GetValue("URL_Feedback_Qualtrics"));
            await NavigationHelper.PushModalAsync(webViewPage, true);
        }

        public void OnFeedbackGiven()
        {
            // The date is local now plus 180 days, converted to UTC, so the stored value is in UTC
            // whatever the device time zone.
            Globals.DataStore.UserInfo.DateToShowRatingModal = (DateTime.Now + TimeSpan.FromDays(180)).ToUniversalTime();
            
            DependencyService.Get<IAnalyticsManager>(DependencyFetchTarget.GlobalInstance)
                .SendEvent($"review_goto_feedback_survey");
        }

        public void OnFeedbackCanceled()
        {
            DependencyService.Get<IAnalyticsManager>(DependencyFetchTarget.GlobalInstance)
                .SendEvent($"review_dismiss_feedback_modal");
        }
        public void OnStoreReviewLeft()
        {
            Globals.DataStore.UserInfo.DateToShowRatingModal = (DateTime.Now + TimeSpan.FromDays(180)).ToUniversalTime();
            DependencyService.Get<IAnalyticsManager>(DependencyFetchTarget.GlobalInstance)
                .SendEvent($"review_goto_store_review");
        }

        public void OnStoreReviewCanceled()
        {
            DependencyService.Get<IAnalyticsManager>(DependencyFetchTarget.GlobalInstance)
                .SendEvent($"review_dismiss_store_review_modal");
        }

        #endregion

        /// <summary>
        /// Maps a rating to its group name: 3 or below, including 0 or negative values, is
        /// Detractor; exactly 4 is Neutral; anything above 4 is Promoter. For example, 5 gives
        /// "Promoter" and 2 gives "Detractor".
        /// </summary>
        string GetRatingGroup(int rating)
        {
            if (rating <= 3) return RatingGroup.Detractor.ToString();
            if (rating == 4) return RatingGroup.Neutral.ToString();
            return RatingGroup.Promoter.ToString();
        }
    }
}
