/*
 * Keys for remote configuration values. Each string must match the remotely defined key exactly,
 * so the strings, not the constant names, decide what is read. For example, ShowHomepageInfoBtns
 * and ShowHomepageInfoBtnImages use the key spelling hompage. Most keys begin with show_. The
 * others name a value such as text keys, product prices, the default product option, a sample
 * kind, the palette algorithm type or the find-painter radius.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants
{
    public static class RemoteConfigConstants
    {
        public const string TextKeys = "text_keys";
        public const string ShowProductOptions = "show_product_options";
        public const string DefaultProductOption = "default_product_option";
        public const string ProductPrices = "product_prices";
        public const string ShowProductImage = "show_product_image";
        /// <summary>
        /// Three sample kinds, parallel to the adhesive, wet and color swatch sample values in the
        /// analytics constants.
        /// </summary>
        public const string AdhesiveSample = "adhesive_sample";
        public const string WetSample = "wet_sample";
        public const string ColorSwatch = "color_swatch";
        public const string ShowMatchFromSocial = "show_match_from_social";
        public const string ShowMatchMultipleColors = "show_match_multiple_colors";
        public const string ShowCreatePalette = "show_create_palette";
        public const string ShowCAPColorDetails = "show_cap_color_details";
        public const string ShowCAPFavorites = "show_cap_favorites";
        public const string ShowColorNames = "show_color_names";
        public const string ShowSubfamily = "show_subfamily";
        /// <summary>
        /// Shares its name with the PaletteAlgorithmType enum, whose members are Brimeria and
        /// Quavetia.
        /// </summary>
        public const string PaletteAlgorithmType = "palette_algorithm_type";
        public const string ShowPackshot = "show_packshot";
        public const string ShowHeaderBanner = "show_header_banner";
        public const string ShowBackgroundImage = "show_background_image";
        public const string ShowHomepageTrends = "show_homepage_trends";
        public const string ShowHomepageSampleInfoBtn = "show_homepage_sample_info_btn";
        public const string ShowHomepageContentBtn = "show_homepage_content_btn";
        public const string ShowHomepageBtnImages = "show_homepage_btn_images";
        public const string ShowHomepageInfoBtns = "show_hompage_info_btns";
        public const string ShowHomepageInfoBtnImages = "show_hompage_info_btn_images";
        public const string ShowFindPainter = "show_find_painter";
        public const string ShowPaintCalculator = "show_paint_calculator";
        public const string FindPainterRadius = "find_painter_radius";
        public const string ShowShareColorToSocial = "show_share_color_to_social";
        public const string ShowRatingModal = "show_rating_modal";
        public const string ShowNativeRatingModal = "show_native_rating_modal";
    }
}
