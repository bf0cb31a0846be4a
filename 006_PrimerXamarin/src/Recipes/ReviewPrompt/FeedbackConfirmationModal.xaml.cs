/*
 * A confirmation modal that shows a rating emoji and texts taken from the supplied model. Each of
 * its two button handlers first informs the model, by giving feedback or declining, then closes
 * the modal.
 */
using System;
using Primer.Xamarin.Components;

namespace Primer.Xamarin.Recipes.ReviewPrompt
{
    public partial class FeedbackConfirmationModal : Modal
    {
        private IFeedbackConfirmationModel _feedbackModel;

        public FeedbackConfirmationModal(IFeedbackConfirmationModel feedbackModel, int rating)
        {
            InitializeComponent();
            _feedbackModel = feedbackModel;
            // A rating outside 1 to 5 leaves the emoji label empty.
            RatingEmoji.Text = RatingHelper.ConvertRatingToEmoji(rating);
            Title.Text = _feedbackModel.FeedbackConfirmationTitle;
            GiveFeedbackButton.Text = _feedbackModel.FeedbackConfirmationYes;
            NoThanksButton.Text = _feedbackModel.FeedbackConfirmationNo;
        }

        private void GiveFeedbackTapped(object sender, EventArgs e)
        {
            _feedbackModel.GiveFeedback();
            Close();
        }

        private void NoThanksButtonTapped(object sender, EventArgs e)
        {
            _feedbackModel.OnFeedbackGiven();
            Close();
        }
    }
}
