/*
 * Backs a large card for one color, showing its name, number, swatch background and text color
 * along with a favorite icon. It offers commands to open color details, add to cart, toggle the
 * favorite and match multiple colors. The fromPoint string is passed on to the detail page, to the
 * cart and favorites helpers and to analytics as the origin of the action. A feature flag for
 * matching multiple colors is fetched in the background after construction and stored through
 * SetProperty.
 */
using System;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorDetails;
using Primer.Xamarin.Helpers;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
    public class LargeColorCardViewModel : ViewModelBase
    {
        private bool _HasTapToColorDetails;
        private string _FromPoint;
        private double _DeltaE;

        public LargeColorCardViewModel(ViewColor viewColor, string fromPoint, double deltaE, bool hasTapToColorDetails = false)
        {
            ViewColor = viewColor;
            SetIconName();
            // Tapping is gated by AllowNavigation, and the handler does nothing unless
            // hasTapToColorDetails was true.
            CardTappedCommand = new Command(OnCardTapped, AllowNavigation);
            _HasTapToColorDetails = hasTapToColorDetails;
            _FromPoint = fromPoint;
            _DeltaE = deltaE;
            // This is started without awaiting, so ShowMatchMultipleColors is null until the
            // feature lookup finishes and assigns it.
            System.Threading.Tasks.Task.Run(() => InitFeatures());
        }

        private async System.Threading.Tasks.Task InitFeatures()
        {
            ShowMatchMultipleColors = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowMatchMultipleColors);
        }

        public ContentView MatchMultipleColors { get; set; }

        private IFeature<bool> _ShowMatchMultipleColors;
        public IFeature<bool> ShowMatchMultipleColors
        {
            get => _ShowMatchMultipleColors;
            set => SetProperty(ref _ShowMatchMultipleColors, value);
        }

        public bool HasECommerce => Classes.Globals.DataStore.HasEcommerce;

        public ViewColor ViewColor { get; set; }

        public string ButtonIconName { get; set; }

        public string ColorName
        {
            get
            {
                return ViewColor.ColorName;
            }
        }

        public string ColorNumber
        {
            get { return ViewColor.ColorNumber; }
        }

        public Color TextColor
        {
            get
            {
                // When ViewColor is null, this falls back to black.
                return ViewColor == null ? Color.Black : ViewColor.FontColor;
            }
        }

        public Color BackgroundColor
        {
            get { return ViewColor.Color; }
        }

        public Command CardTappedCommand { get; set; }

        private async void OnCardTapped()
        {
            if (_HasTapToColorDetails)
            {
                // Once the detail page push has been awaited, two events are sent: one with the
                // color number and origin, and a match_color event with the color ID and the delta
                // E given at construction.
                await RunTask(PushToPage(new ColorDetailPage(ViewColor, _FromPoint)));
                DependencyService.Get<IAnalyticsManager>().SendEvent("color_clicked", new System.Collections.Generic.List<string> { ViewColor.ColorNumber, _FromPoint });
                DependencyService.Get<IAnalyticsManager>().SendEvent("match_color", new System.Collections.Generic.List<string> { "FromPhoto", "1", "NotAvailable", ViewColor.ColorID.ToString(), _DeltaE.ToString() });
            }
        }

        public Command OnMatchMultipleCommand => new Command(OnMatchMultiple);

        /// <summary>
        /// Only shows an alert with localized title, body and button text, then logs a click event.
        /// </summary>
        private async void OnMatchMultiple()
        {
            await ModalHelper.DisplayAlert(
                "FeatureComingSoon_MatchMultipleColors_Title".GetValue(),
                "FeatureComingSoon_MatchMultipleColors_Body".GetValue(),
                "SampleInfoModal_MainCTA".GetValue());
            DependencyService.Get<IAnalyticsManager>().SendEvent("match_multiple_clicked");
        }

        public Command AddToCartTappedCommand => new Command(OnAddToCartTapped);

        private void OnAddToCartTapped()
        {
            AddToCartHelper.AddToCart(ViewColor, _FromPoint);
        }

        public Command FavoriteColorTappedCommand => new Command(FavoriteColorTapped);

        private void FavoriteColorTapped()
        {
            // After the favorite is added or removed, the icon is recomputed so the button matches
            // the new favorite state.
            MyColorsHelper.AddRemoveColor(ViewColor, _FromPoint);
            SetIconName();
        }

        private void SetIconName()
        {
            // Chooses between two icon glyphs based on favorite status, and a null ViewColor
            // counts as not favorite. The notification is raised here because the ButtonIconName
            // auto-property raises none itself.
            ButtonIconName = ViewColor != null && ViewColor.IsFavorite ? "\uE036" : "\uE037";
            OnPropertyChanged("ButtonIconName");
        }
    }
}
