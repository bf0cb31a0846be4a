/*
 * Declares a fixed set of typed feature-toggle keys. Each key is a static readonly field that
 * pairs a snake_case string with the type of value the toggle yields: bool for on/off switches,
 * double, string, sequences of key-value pairs, or the palette algorithm enum. The generic
 * argument fixes the value type at compile time, and the string passed to each constructor is the
 * only thing that tells one key from another here.
 */
using DRAREBEX.Mobile.FeatureToggling.Model;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Model;
using System.Collections.Generic;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants
{
    /// <summary>
    /// The class itself is not static but holds only static fields. Their initializers run once
    /// before the type is first used, and readonly stops any field from being replaced afterward.
    /// </summary>
    public class FeatureKeys
    {

        #region View Model Support

        public static readonly FeatureToggleKey<bool> ShowMatchFromSocial
            = new FeatureToggleKey<bool>("show_match_from_social");

        /// <summary>
        /// Holds a sequence of name-to-price pairs. Because it is an IEnumerable and not a
        /// dictionary, it can hold duplicate names, and any lookup by name has to scan it.
        /// </summary>
        public static readonly FeatureToggleKey<IEnumerable<KeyValuePair<string, double>>> ProductPrices
            = new FeatureToggleKey<IEnumerable<KeyValuePair<string, double>>>("product_prices");

        /// <summary>
        /// Has the same pair-sequence shape as ProductPrices, but its values are strings instead of
        /// doubles.
        /// </summary>
        public static readonly FeatureToggleKey<IEnumerable<KeyValuePair<string, string>>> TextKeys
            = new FeatureToggleKey<IEnumerable<KeyValuePair<string, string>>>("text_keys");

        public static readonly FeatureToggleKey<bool> ShowProductOptions
            = new FeatureToggleKey<bool>("show_product_options");

        /// <summary>
        /// Holds a string value, unlike the bool ShowProductOptions key just above it.
        /// </summary>
        public static readonly FeatureToggleKey<string> DefaultProductOption
            = new FeatureToggleKey<string>("default_product_option");

        public static readonly FeatureToggleKey<bool> ShowCreatePalette
            = new FeatureToggleKey<bool>("show_create_palette");

        public static readonly FeatureToggleKey<bool> ShowMatchMultipleColors
            = new FeatureToggleKey<bool>("show_match_multiple_colors");

        public static readonly FeatureToggleKey<bool> ShowColorNames
            = new FeatureToggleKey<bool>("show_color_names");

        public static readonly FeatureToggleKey<bool> ShowCapColorDetails
            = new FeatureToggleKey<bool>("show_cap_color_details");

        public static readonly FeatureToggleKey<bool> ShowCapFavorites
            = new FeatureToggleKey<bool>("show_cap_favorites");

        /// <summary>
        /// The key string is singular, "show_subfamily", while the field name is plural. The key
        /// carries the string, not the field name.
        /// </summary>
        public static readonly FeatureToggleKey<bool> ShowSubfamilies
            = new FeatureToggleKey<bool>("show_subfamily");

        /// <summary>
        /// The field shares its name with the enum it holds. In the type argument, C# looks up only
        /// types, so the name resolves to the imported enum. A plain use of PaletteAlgorithmType
        /// inside this class refers to the field.
        /// </summary>
        public static readonly FeatureToggleKey<PaletteAlgorithmType> PaletteAlgorithmType
            = new FeatureToggleKey<PaletteAlgorithmType>("palette_algorithm_type");

        public static readonly FeatureToggleKey<bool> ShowPackshot
            = new FeatureToggleKey<bool>("show_packshot");

        public static readonly FeatureToggleKey<bool> ShowHeaderBanner
            = new FeatureToggleKey<bool>("show_header_banner");

        public static readonly FeatureToggleKey<bool> ShowBackgroundImage 
            = new FeatureToggleKey<bool>("show_background_image");

        public static readonly FeatureToggleKey<bool> ShowHomepageTrends 
            = new FeatureToggleKey<bool>("show_homepage_trends");

        public static readonly FeatureToggleKey<bool> ShowHomepageSampleInfoBtn 
            = new FeatureToggleKey<bool>("show_homepage_sample_info_btn");

        public static readonly FeatureToggleKey<bool> ShowHomepageContentBtn 
            = new FeatureToggleKey<bool>("show_homepage_content_btn");

        public static readonly FeatureToggleKey<bool> ShowHomepageBtnImages 
            = new FeatureToggleKey<bool>("show_homepage_btn_images");

        public static readonly FeatureToggleKey<bool> ShowPaintCalculator 
            = new FeatureToggleKey<bool>("show_paint_calculator");

        public static readonly FeatureToggleKey<bool> ShowRatingModal
            = new FeatureToggleKey<bool>("show_rating_modal");

        public static readonly FeatureToggleKey<bool> ShowNativeRatingModal
            = new FeatureToggleKey<bool>("show_native_rating_modal");

        public static readonly FeatureToggleKey<bool> ShowFindPainter
            = new FeatureToggleKey<bool>("show_find_painter");

        /// <summary>
        /// Holds a double that sits beside the ShowFindPainter switch. No unit or range is fixed
        /// here.
        /// </summary>
        public static readonly FeatureToggleKey<double> FindPainterRadius
            = new FeatureToggleKey<double>("find_painter_radius");

        public static readonly FeatureToggleKey<bool> ShowProductImage
            = new FeatureToggleKey<bool>("show_product_image");

        /// <summary>
        /// This is the last key in the region. Every string in the class is distinct, and each key
        /// follows the same pattern of a static readonly field and a snake_case string.
        /// </summary>
        public static readonly FeatureToggleKey<bool> ShowShareColorToSocial
            = new FeatureToggleKey<bool>("show_share_color_to_social");

        #endregion
    }
}
