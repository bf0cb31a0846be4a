/*
 * A five-option rating picker. When RatingCommand runs with a value, that value is converted to an
 * int, stored in the bindable Rating, and used to highlight the matching container. The view sets
 * itself as its own binding context.
 */
using System.Windows.Input;
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using Xamarin.Forms;

namespace Primer.Xamarin.Recipes.ReviewPrompt
{
    public partial class RatingView : StackLayout
    {
        /// <summary>
        /// Two-way by default, so an outside binding on Rating receives the value picked here. The
        /// default 0 matches none of the five highlight cases.
        /// </summary>
        public static readonly BindableProperty RatingProperty = BindableProperty.Create(
            nameof(Rating),
            typeof(int),
            typeof(RatingView),
            0,
            defaultBindingMode: BindingMode.TwoWay);

        /// <summary>
        /// Each read builds a new Command wrapping OnRatingTapped.
        /// </summary>
        public ICommand RatingCommand => new
            Command<object>(OnRatingTapped);

        public RatingView()
        {
            InitializeComponent();
            // Makes bindings in this view's markup resolve against its own members, such as
            // RatingCommand.
            BindingContext = this;
        }

        public int Rating
        {
            get => (int) base.GetValue(RatingProperty);
            set => base.SetValue(RatingProperty, value);
        }

        private void OnRatingTapped(object rating)
        {
            // Convert.ToInt32 accepts a string parameter such as "3" as well as a boxed number. A
            // non-numeric string throws a FormatException.
            int convertedRating = System.Convert.ToInt32(rating);
            Rating = convertedRating;
            SetSelected(
                convertedRating);
        }

        /// <summary>
        /// All five containers are cleared first, so at most one stays highlighted. For example,
        /// rating 3 clears all five and colors only RatingContainer3. Any value outside 1 to 5
        /// leaves every container transparent.
        /// </summary>
        private void SetSelected(int rating)
        {
            RatingContainer1.BackgroundColor = Color.Transparent;
            RatingContainer2.BackgroundColor = Color.Transparent;
            RatingContainer3.BackgroundColor = Color.Transparent;
            RatingContainer4.BackgroundColor = Color.Transparent;
            RatingContainer5.BackgroundColor = Color.Transparent;

            switch (rating)
            {
                case 1:
                    RatingContainer1.BackgroundColor =
                        StyleHelper.TryGetColor(
                            StyleConstants
                                .PmrColorButtonHover);
                    break;
                case 2:
                    RatingContainer2.BackgroundColor =
                        StyleHelper.TryGetColor(
                            StyleConstants
                                .PmrColorButtonHover);
                    break;
                case 3:
                    RatingContainer3.BackgroundColor =
                        StyleHelper.TryGetColor(
                            StyleConstants
                                .PmrColorButtonHover);
                    break;
                case 4:
                    RatingContainer4.BackgroundColor =
                        StyleHelper.TryGetColor(
                            StyleConstants
                                .PmrColorButtonHover);
                    break;
                case 5:
                    RatingContainer5.BackgroundColor =
                        StyleHelper.TryGetColor(
                            StyleConstants
                                .PmrColorButtonHover);
                    break;
            }
        }
    }
}
