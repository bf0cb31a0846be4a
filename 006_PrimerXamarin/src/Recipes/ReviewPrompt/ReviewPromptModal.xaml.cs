/*
 * Shows a popup that asks for a rating, fills its title, tooltips and buttons from a view model
 * (or from fixed English text), and forwards what the user does to that view model. Submit reports
 * the rating, closes this popup, then opens a store-review or feedback follow-up popup and calls
 * the matching view model hook once that popup has been pushed.
 */
using System;
using Primer.Xamarin.Components;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Recipes.ReviewPrompt
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReviewPromptModal : Modal
    {
        private IReviewPromptViewModel _reviewPromptViewModel;
        public ReviewPromptModal(IReviewPromptViewModel reviewPromptViewModel)
        {
            InitializeComponent();
            BindingContext = this;
            _reviewPromptViewModel = reviewPromptViewModel;

            // Texts are copied once here, so later view model changes do not update the labels.
            Title.Text = _reviewPromptViewModel.ReviewPromptTitle;
            BadRatingTooltip.Text = _reviewPromptViewModel.BadRatingTooltip;
            GoodRatingTooltip.Text = _reviewPromptViewModel.GoodRatingTooltip;
            SubmitButton.Text = _reviewPromptViewModel.ReviewPromptSubmit;
            DismissButton.Text = _reviewPromptViewModel.ReviewPromptDismiss;
        }

        /// <summary>
        /// Uses fixed texts and assigns neither a view model nor a binding context.
        /// </summary>
        public ReviewPromptModal()
        {
            InitializeComponent();

            Title.Text = "How satisfied are you with the app?";
            BadRatingTooltip.Text = "Needs work";
            GoodRatingTooltip.Text = "Love it";
            SubmitButton.Text = "Submit";
            DismissButton.Text = "Dismiss";
        }

        private async void SubmitButtonTapped(object sender, EventArgs e)
        {
            _reviewPromptViewModel.OnSubmitReview(RatingView.Rating);
            Close();
            // Ratings above 3, such as 4 or 5, count as positive; 3 or lower leads to the feedback
            // popup.
            if (RatingView.Rating > 3)
            {
                await PopupNavigation.Instance.PushAsync(new StoreReviewConfirmationModal(_reviewPromptViewModel, RatingView.Rating));
                _reviewPromptViewModel.OnSubmitPositiveReview();
            }
            else
            {
                await PopupNavigation.Instance.PushAsync(new FeedbackConfirmationModal(_reviewPromptViewModel, RatingView.Rating));
                _reviewPromptViewModel.OnSubmitNegativeReview();
            }
        }

        private void DismissButtonTapped(object sender, EventArgs e)
        {
            // Reports the dismissal without any rating before closing.
            _reviewPromptViewModel.OnDismissReview();
            Close();
        }
    }
}
