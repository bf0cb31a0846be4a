namespace Primer.Xamarin.Recipes.ReviewPrompt
{
    /// <summary>
    /// Provides the base model for asking for feedback (i.e. rating the experience with the app).  
    /// </summary>
    public interface IFeedbackConfirmationModel
    {
        /// <summary>
        /// Gets the feedback confirmation title.
        /// </summary>
        /// <value>The feedback confirmation title.</value>
        string FeedbackConfirmationTitle { get; }

        /// <summary>
        /// Gets the feedback confirmation yes.
        /// </summary>
        /// <value>The feedback confirmation yes.</value>
        string FeedbackConfirmationYes { get; }

        /// <summary>
        /// Gets the feedback confirmation no.
        /// </summary>
        /// <value>The feedback confirmation no.</value>
        string FeedbackConfirmationNo { get; }

        /// <summary>
        /// Invoked when the user selects 'Yes' to provide feedback.  Use this method to launch your URL for feedback (e.g. email or web page)
        /// </summary>
        void GiveFeedback();

        /// <summary>
        /// Invoked when the user selects 'No' to provide feedback
        /// </summary>
        void OnFeedbackGiven();

        /// <summary>
        /// Invoked when users select 'cancel' instead of responding yes or no.
        /// </summary>
        void OnFeedbackCanceled();
    }

    /// <summary>
    /// Provides the base store review prompt.  Used when initiating a prompt to confirm if the user would like to review the app store.
    /// </summary>
    public interface IStoreReviewConfirmationModel
    {
        /// <summary>
        /// Gets the store review confirmation title.
        /// </summary>
        /// <value>The store review confirmation title.</value>
        string StoreReviewConfirmationTitle { get; }

        /// <summary>
        /// Gets the store review confirmation yes.
        /// </summary>
        /// <value>The store review confirmation yes.</value>
        string StoreReviewConfirmationYes { get; }

        /// <summary>
        /// Gets the store review confirmation no.
        /// </summary>
        /// <value>The store review confirmation no.</value>
        string StoreReviewConfirmationNo { get; }

        /// <summary>
        /// Gets the bundle or app identifier.
        /// </summary>
        /// <value>The bundle or app identifier.</value>
        string BundleOrAppId { get; }

        /// <summary>
        /// Invoked when users select 'Yes' to leave a store review.
        /// </summary>
        void OnStoreReviewLeft();

        /// <summary>
        /// Invoked when users select 'cancel' instead of responding yes or no.
        /// </summary>
        void OnStoreReviewCanceled();
    }

    /// <summary>
    /// Provides the mechanism for asking a user for their app store review.  This follows a multi-step review prompt whereby users first see a prompt for the rating, and submitting the form
    /// shows a subsequent prompt to ask the user if they are willing to leave a review.
    /// </summary>
    public interface IReviewPromptViewModel : IFeedbackConfirmationModel, IStoreReviewConfirmationModel
    {
        /// <summary>
        /// Gets the title of the review prompt.
        /// </summary>
        /// <value>The review prompt title.</value>
        string ReviewPromptTitle { get; }

        /// <summary>
        /// Gets the bad rating tooltip.
        /// </summary>
        /// <value>The bad rating tooltip.</value>
        string BadRatingTooltip { get; }

        /// <summary>
        /// Gets the good rating tooltip.
        /// </summary>
        /// <value>The good rating tooltip.</value>
        string GoodRatingTooltip { get; }

        /// <summary>
        /// Gets the review prompt submit.
        /// </summary>
        /// <value>The review prompt submit.</value>
        string ReviewPromptSubmit { get; }

        /// <summary>
        /// Gets the review prompt dismiss.
        /// </summary>
        /// <value>The review prompt dismiss.</value>
        string ReviewPromptDismiss { get; }

        /// <summary>
        /// Invoked when the user submits a rating.
        /// </summary>
        /// <param name="rating">Selected rating.</param>
        void OnSubmitReview(int rating);

        /// <summary>
        /// Invoked when the user submits a 'positive' review.  Use this method to open your app store page for the user to leave a review.
        /// </summary>
        void OnSubmitPositiveReview();

        /// <summary>
        /// Invoked when the user submits a 'negative' review.  Use this method to ask the user if they would like to provide feedback via email or just capture this data via this workflow instead.
        /// </summary>
        void OnSubmitNegativeReview();

        /// <summary>
        /// Invoked when the user has dismissed the review dialog.
        /// </summary>
        void OnDismissReview();
    }
}
