/*
 * Holds brand settings as a single lazily shared instance: style dictionaries, resource and logo
 * keys, the stripe-card pattern, file names, service IDs, default room type and measurement
 * system. `Init` must run after the Xamarin.Forms `Application` exists, because it merges styles
 * into `Application.Current.Resources`.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Styles.Base;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using Primer.Xamarin.Styles;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.WhiteLabelingConfig
{
    public sealed class WhiteLabelingConfig
    {
        public enum MeasurementSystem { Imperial, SI };

        private static readonly WhiteLabelingConfig _instance = new WhiteLabelingConfig();
        public static WhiteLabelingConfig Instance => _instance;

        /// <summary>
        /// Styles are loaded before the locale step.
        /// </summary>
        public void Init()
        {
            LoadAppStyles();
            SetLocale();
        }

        /// <summary>
        /// Adds four dictionaries in a fixed order: base style, base overrides, brand style, brand
        /// overrides. A null `Application.Current` would throw here.
        /// </summary>
        private void LoadAppStyles()
        {
            Application.Current.Resources.MergedDictionaries.Add(new BaseStyle());
            Application.Current.Resources.MergedDictionaries.Add(new Styles.Base.ThemeOverrides());
            Application.Current.Resources.MergedDictionaries.Add(new NorbenexStyle());
            Application.Current.Resources.MergedDictionaries.Add(new Styles.Norbenex.ThemeOverrides());
        }

        private void SetLocale()
        {
        }

        //Branding Settings
        public string AppKey => "Norbenex";

        public string AppResourceFile => "DRAREBEX.SYMETEC.MobileApp.ColorPoc.Resources.Norbenex.AppResources";

        public string AppLogoDark => AppConstants.HeaderNorbenexLogoK;

        public string AppLogoLight => AppConstants.HeaderNorbenexLogoW;

        public string AppLogoColor => AppConstants.HeaderNorbenexLogoC;

        /// <summary>
        /// The same literal is hard-coded in `QuavetiaPaletteAlgorithm`, so keep the two in step.
        /// </summary>
        public string RegexForStripeCard => "DRAREBEX\\d\\d\\d\\d-\\d";

        public string MobileAppColorsJsonFileName => "Colors.json";

        public string AppCenterAndroidId => "YOUR_APPCENTER_ANDROID_APP_SECRET";

        public string AppCenterIOSId => "YOUR_APPCENTER_IOS_APP_SECRET";

        public string AppStoreIOSId => "YOUR_APP_STORE_ID";

        public string AppDefaultRoomType => "All";

        public MeasurementSystem AppMeasurementSystem => MeasurementSystem.Imperial;
    }
}
