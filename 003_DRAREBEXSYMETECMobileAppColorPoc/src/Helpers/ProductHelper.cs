/*
 * Shows sample-information popups for a product and reports each tap to analytics. The
 * ShowSampleModal overloads route on ProductType to one of the tapped handlers. For adhesive and
 * wet samples, a handler first reads a price through GetProductPrice from a feature-toggle value,
 * then builds a localized title from the translated label, the money symbol and that price. It
 * then pushes a modal through the popup navigation service and, once the push has completed, sends
 * an analytics event carrying the color number and the origin page. The string helpers map a
 * product type or color number to a translated display name or option key.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{
    using System.Linq;
    using System.Threading.Tasks;
    using DRAREBEX.Mobile.FeatureToggling.Interfaces;
    using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
    using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals;
    using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
    using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Extensions;
    using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
    using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
    using Rg.Plugins.Popup.Services;
    using Xamarin.Forms;

    /// <summary>
    /// Product Helper.
    /// </summary>
    public static class ProductHelper
    {
        /// <summary>
        /// Shows Product Sample Info pop up modal.
        /// </summary>
        /// <param name="colorNumber"> Color Number.</param>
        /// <param name="fromPoint">from page name.</param>
        public static void ShowSampleModal(string colorNumber, string fromPoint)
        {
            // This overload does not look at the product type and always opens the color swatch
            // info modal.
            ColorSwatchHelpTapped(colorNumber, fromPoint);
        }

        /// <summary>
        /// Shows Product Sample Info pop up modal.
        /// </summary>
        /// <param name="colorNumber"> Color Number.</param>
        /// <param name="fromPoint">from page name.</param>
        /// <param name="productType"> Product type.</param>
        public static void ShowSampleModal(string colorNumber, string fromPoint, ProductType productType)
        {
            // A ProductType other than these three values opens no popup and sends no event.
            if (productType == ProductType.Adhesive)
            {
               AdhesiveHelpTapped(colorNumber, fromPoint);
            }
            else if (productType == ProductType.Wet)
            {
                WetHelpTapped(colorNumber, fromPoint);
            }
            else if (productType == ProductType.ColorSwatch)
            {
                ColorSwatchHelpTapped(colorNumber, fromPoint);
            }
        }

        /// <summary>
        /// Adhesive Help Tapped.
        /// </summary>
        /// <param name="colorNumber"> Color Number.</param>
        /// <param name="fromPoint">from page name.</param>
        public static async void AdhesiveHelpTapped(string colorNumber, string fromPoint)
        {
            // The handlers are async void, so ShowSampleModal returns before the popup appears,
            // and a failure in the price lookup or the push cannot be caught by the caller.
            var adhesivePrice = await GetProductPrice("adhesive_sample");

            // The title is joined with no separators, so a price of 2.5 ends the title with the
            // money symbol directly followed by "2.5". If the price key is missing, the title
            // shows 0.
            await PopupNavigation.Instance.PushAsync(new InformationModal($"{TranslateExtension.GetValue("SampleInfo_Subtitle")}", $"{TranslateExtension.GetValue("SampleInfo_Adhesive_Title")}{TranslateExtension.GetValue("Cart_MoneySymbol")}{adhesivePrice}", $"{TranslateExtension.GetValue("SampleInfo_Adhesive_Body")}", LocalizedImageSourceExtension.GetImage(AppConstants.HomepageSampleImage)));

            // The event is sent only after PushAsync completes, so a failed push sends no
            // analytics event.
            DependencyService.Get<IAnalyticsManager>().SendEvent("help_adhesive_clicked", new System.Collections.Generic.List<string> { colorNumber, fromPoint });
        }

        /// <summary>
        /// Wet Help Tapped.
        /// </summary>
        /// <param name="colorNumber"> Color Number.</param>
        /// <param name="fromPoint">from page name.</param>
        public static async void WetHelpTapped(string colorNumber, string fromPoint)
        {
            var wetPrice = await GetProductPrice("wet_sample");

            await PopupNavigation.Instance.PushAsync(new InformationModal($"{TranslateExtension.GetValue("SampleInfo_Subtitle")}", $"{TranslateExtension.GetValue("SampleInfo_Wet_Title")}{TranslateExtension.GetValue("Cart_MoneySymbol")}{wetPrice}", $"{TranslateExtension.GetValue("SampleInfo_Wet_Body")}", AppConstants.SampleInfoWetImage));

            DependencyService.Get<IAnalyticsManager>().SendEvent("help_wet_clicked", new System.Collections.Generic.List<string> { colorNumber, fromPoint });
        }

        /// <summary>
        /// Adhesive Wet Help Tapped.
        /// </summary>
        /// <param name="colorNumber"> Color Number.</param>
        /// <param name="fromPoint">from page name.</param>
        public static async void AdhesiveWetHelpTapped(string colorNumber, string fromPoint)
        {
            // The two prices are fetched one after the other, and each call reads the feature
            // value and builds its dictionary again.
            var wetPrice = await GetProductPrice("wet_sample");
            var adhesivePrice = await GetProductPrice("adhesive_sample");

            // This modal takes only the two priced titles, adhesive first and then wet, with no
            // subtitle, body or image.
            await PopupNavigation.Instance.PushAsync(new WetDrySampleModal($"{TranslateExtension.GetValue("SampleInfo_Adhesive_Title")}{TranslateExtension.GetValue("Cart_MoneySymbol")}{adhesivePrice}", $"{TranslateExtension.GetValue("SampleInfo_Wet_Title")}{TranslateExtension.GetValue("Cart_MoneySymbol")}{wetPrice}"));

            DependencyService.Get<IAnalyticsManager>().SendEvent("help_wet_adhesive_clicked", new System.Collections.Generic.List<string> { colorNumber, fromPoint });
        }

        /// <summary>
        /// Color Swatch Help Tapped.
        /// </summary>
        /// <param name="colorNumber"> Color Number.</param>
        /// <param name="fromPoint">from page name.</param>
        public static async void ColorSwatchHelpTapped(string colorNumber, string fromPoint)
        {
            // The swatch modal needs no price, so it is pushed right away.
            await PopupNavigation.Instance.PushAsync(new ColorSwatchInfoModal());

            DependencyService.Get<IAnalyticsManager>().SendEvent("help_color_swatch_clicked", new System.Collections.Generic.List<string> { colorNumber, fromPoint });
        }

        /// <summary>
        /// Gets Product Display Name Value from product type.
        /// </summary>
        /// <param name="productType"> ProductType.</param>
        /// <returns> Display string.</returns>
        public static string GetProductString(ProductType productType)
        {
            if (productType == ProductType.Adhesive)
            {
                return TranslateExtension.GetValue("Cart_ProductAdhesive_Title");
            }
            else if (productType == ProductType.Wet)
            {
                return TranslateExtension.GetValue("Cart_ProductWet_Title");
            }
            else if (productType == ProductType.ColorSwatch)
            {
                return TranslateExtension.GetValue("Cart_ProductColorSwatch_Title");
            }

            // Any other product type gets an empty display name.
            return string.Empty;
        }

        /// <summary>
        /// This overload returns the color swatch title whatever color number is passed.
        /// </summary>
        public static string GetProductString(string colorNumber)
        {
            return TranslateExtension.GetValue("Cart_ProductColorSwatch_Title");
        }

        public static string GetProductOptionString(string colorNumber)
        {
            // This returns the fixed option key "ColorSwatch" for any color number.
            return "ColorSwatch";
        }

        /// <summary>
        /// Looks up a sample price by key in the product-price list held by the feature registry,
        /// with 0 as the fallback.
        /// </summary>
        private static async Task<double> GetProductPrice(string key)
        {
            var featureRegistry = DependencyService.Get<IFeaturesRegistry>();
            var toggle = await featureRegistry.GetFeatureAsync<System.Collections.Generic.IEnumerable<System.Collections.Generic.KeyValuePair<string, double>>>(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants.FeatureKeys.ProductPrices);
            // ToDictionary throws on a duplicate key, so each price key in the feature value must
            // be unique, or every sample popup that shows a price fails.
            var dic = toggle.Value.ToDictionary(x => x.Key, x => x.Value);
            if (dic.TryGetValue(key, out var value))
            {
                return value;
            }

            // A missing key gives 0, and callers show this as the price instead of reporting an
            // error.
            return 0;
        }
    }
}
