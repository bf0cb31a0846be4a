/*
 * Backs one cart entry card. It holds the ViewCartColor being shown, plus two feature flags that
 * are fetched in the background when the model is constructed. Its commands remove the entry,
 * switch its product type, open a sample modal and navigate to the color's detail page. Every
 * command reads _ViewCartColor, so ViewCartColor has to be assigned before any of them runs. The
 * flags stay null until the background lookup has assigned them.
 */
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Extensions;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorDetails;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
    public class CartColorCardViewModel : ViewModelBase
    {
        /// <summary>
        /// The returned task is discarded, so the constructor returns before the flags are loaded,
        /// and any exception thrown inside InitFeatures is not observed here.
        /// </summary>
        public CartColorCardViewModel()
        {
            // Use responsibly, cannot wait for it to finish and it also
            // can be dangerous if restful call happens to be invoked.
            Task.Run(InitFeatures);
        }

        /// <summary>
        /// Awaits the two flags one after the other and assigns each through its property setter.
        /// </summary>
        private async Task InitFeatures()
        {
            ShowProductOptions = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowProductOptions);
            ShowProductImage = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowProductImage);

        }

        #region Properties

        private ViewCartColor _ViewCartColor;
        public ViewCartColor ViewCartColor
        {
            get => _ViewCartColor;
            set
            {
                _ViewCartColor = value;
                OnPropertyChanged();
            }
        }

        private IFeature<bool> _ShowProductOptions;
        public IFeature<bool> ShowProductOptions
        {
            get => _ShowProductOptions;
            set => SetProperty(ref _ShowProductOptions, value);
        }

        private IFeature<bool> _ShowProductImage;
        public IFeature<bool> ShowProductImage
        {
            get => _ShowProductImage;
            set => SetProperty(ref _ShowProductImage, value);
        }

        #endregion

        #region Commands

        /// <summary>
        /// Every read of this property builds a new Command instance, and each one wraps the same
        /// handler.
        /// </summary>
        public Command RemoveItemCommand => new Command(OnRemoveItem);

        private void OnRemoveItem()
        {
            CartHelper.RemoveColor(_ViewCartColor, _ViewCartColor.ProductType, "FromCart");
        }

        public Command<long> ProductChangedCommand
            => new Command<long>(OnProductChanged);

        /// <summary>
        /// The bound value maps 0 to Adhesive with analytics label "Adhesive" and 1 to Paint with
        /// label "Wet". Any other value changes nothing and sends no event. The product type is set
        /// before the event is sent.
        /// </summary>
        private void OnProductChanged(long radioButton)
        {
            switch (radioButton)
            {
                case 0:
                    _ViewCartColor.ProductType = ProductType.Adhesive;
                    DependencyService.Get<IAnalyticsManager>().SendEvent("cart_choose_product", new System.Collections.Generic.List<string> { "Adhesive", _ViewCartColor?.ColorNumber.ToString() });
                    break;
                case 1:
                    _ViewCartColor.ProductType = ProductType.Paint;
                    DependencyService.Get<IAnalyticsManager>().SendEvent("cart_choose_product", new System.Collections.Generic.List<string> { "Wet", _ViewCartColor?.ColorNumber.ToString() });
                    break;
            }
        }

        public Command HelpClickedCommand => new Command(OnColorHelp);

        private void OnColorHelp()
        {
            ProductHelper.ShowSampleModal(_ViewCartColor.ColorNumber, "FromCart", _ViewCartColor.ProductType);
        }

        public Command CardTappedCommand => new Command(OnCardTapped);

        /// <summary>
        /// As an async void handler, it sends the "color_clicked" event only after the awaited
        /// navigation through RunTask has finished.
        /// </summary>
        private async void OnCardTapped()
        {
            await RunTask(PushToPage(new ColorDetailPage(_ViewCartColor, "FromCart")));
            DependencyService.Get<IAnalyticsManager>().SendEvent("color_clicked", new System.Collections.Generic.List<string> { _ViewCartColor?.ColorNumber, "FromCart" });
        }

        #endregion
    }
}
