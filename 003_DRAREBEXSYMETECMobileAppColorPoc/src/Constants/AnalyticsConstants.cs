/*
 * String identifiers for analytics. The first part holds snake_case event ids for cart, browsing,
 * matching, quiz, palette, review, paint calculator and painter search actions. These are followed
 * by PascalCase values that name buttons, tabs, image sources and the screen an action came from.
 * Because every value is const, it is copied into each compiled caller, so changing one means
 * rebuilding those callers. A change also alters the string under which new data is grouped, apart
 * from what was already recorded.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants
{
    public static class AnalyticsConstants
    {
        public const string AppFirstOpenAfterInstall = "app_first_open_after_install";
        public const string AppReopen = "app_reopen";
        /// <summary>
        /// Cart events all share the cart_ prefix, so a prefix filter on the recorded values finds
        /// the whole group; keep the prefix when adding one.
        /// </summary>
        public const string AddToCart = "cart_add";
        public const string AddToCartViewCart = "cart_add_view_cart";
        public const string AddToCartContinue = "cart_add_continue_shopping";
        public const string RemoveFromCart = "cart_remove";
        public const string StartCheckout = "cart_start_checkout";
        public const string StartCheckoutError = "cart_start_checkout_error";
        public const string StartCheckoutNoInternet = "cart_start_checkout_no_internet";
        public const string UpdateCartQuantity = "cart_update_quantity";
        public const string AddCartQuantity = "cart_add_quantity";
        public const string CartChooseProduct = "cart_choose_product";
        public const string CartAddFromFavorites = "cart_add_from_favorites";
        public const string CartSignUpForNotifications = "cart_signup_notifications";
        public const string CartCheckoutClosed = "cart_checkout_closed";

        /// <summary>
        /// Opening and closing the cart modal are recorded as two separate events rather than as
        /// one event with a parameter.
        /// </summary>
        public const string CartOpenModal = "cart_open_modal";
        public const string CartCloseModal = "cart_close_modal";

        /// <summary>
        /// Clicks and views from color detail, palettes, sharing and navigation. ViewPalettes
        /// records the string view_combinations, so the constant name and the recorded value
        /// differ.
        /// </summary>
        public const string AddToCartPalette = "cart_add_palette";
        public const string FeedbackNoInternet = "feedback_clicked_no_internet";
        public const string StockistNoInternet = "feedback_clicked_no_internet";
        public const string LegalNoInternet = "legal_clicked_no_internet";
        public const string ViewPalettes = "view_combinations";
        public const string ViewSimilar = "view_similar";
        public const string ViewShades = "view_shades";
        public const string ColorDetailImageIndex = "color_detail_image_index";
        public const string ColorPaletteCreate = "color_palette_clicked_make_own";
        public const string CarouselSwiped = "carousel_swiped";
        public const string ShareClicked = "share_clicked";
        public const string BackClicked = "back_clicked";
        public const string BackClickedColorDetail = "back_clicked_color_detail";
        public const string NavTabClicked = "nav_tab_clicked";
        public const string HomeCardClicked = "home_card_clicked";
        public const string MenuClicked = "menu_item_clicked";
        public const string LegalClicked = "legal_item_clicked";

        /// <summary>
        /// Browsing by color family and sub-family, color and palette picks, and taps on the help
        /// entries for the three sample kinds and their wet plus adhesive combination.
        /// </summary>
        public const string BrowseColorFamily = "browse_color_family";
        public const string BrowseSubColorFamilySeeAll = "browse_color_family_see_all";
        public const string BrowseSubColorFamily = "browse_color_sub_family";
        public const string ColorClicked = "color_clicked";
        public const string PaletteClicked = "color_palette_clicked";
        public const string PaletteOptionClicked = "color_palette_option_clicked";
        public const string HelpWetClicked = "help_wet_clicked";
        public const string HelpAdhesiveClicked = "help_adhesive_clicked";
        public const string HelpWetAdhesiveClicked = "help_wet_adhesive_clicked";
        public const string HelpColorSwatchClicked = "help_color_swatch_clicked";
        /// <summary>
        /// Search, profile and onboarding events; the welcome pair separates finishing the
        /// instructions from skipping them.
        /// </summary>
        public const string SearchColors = "search_colors";
        public const string SearchClicked = "search_clicked";
        public const string NameChange = "changed_name";
        public const string ClearProfile = "clear_profile";
        public const string WelcomeInstructionsFinish = "welcome_instructions_finish";
        public const string WelcomeInstructionsSkip = "welcome_instructions_skip";

        /// <summary>
        /// Project-setting events. SetProjectDefaultValue is a plain value, All, rather than an
        /// event id.
        /// </summary>
        public const string SetProjectCanceled = "set_project_canceled";
        public const string SetProjectConfirmRoom = "set_project_confirm_room";
        public const string SetProjectRoomClicked = "set_project_room_clicked";
        public const string SetProjectDefaultValue = "All";
        /// <summary>
        /// Match feature events: choosing an option, matching a color, opening the tips and
        /// matching several colors.
        /// </summary>
        public const string MatchClicked = "match_option_clicked";
        public const string MatchColor = "match_color";
        public const string MatchTipsClicked = "match_tips_clicked";
        public const string MatchMultipleClicked = "match_multiple_clicked";

        /// <summary>
        /// My-colors add, remove and count events, store locator and collection clicks, and the two
        /// checkout outcome events, complete and incomplete.
        /// </summary>
        public const string AddMyColor = "my_color_add";
        public const string RemoveMyColor = "my_color_remove";
        public const string MyColorCount = "my_color_count";
        public const string StoreLocatorClicked = "store_locator_clicked";
        public const string CollectionClicked = "collection_clicked";
        public const string CheckoutComplete = "checkout_complete";
        public const string CheckoutIncomplete = "checkout_incomplete";

        /// <summary>
        /// From here most values switch from snake_case event ids to PascalCase names, such as
        /// counts, sample kinds and button labels. The three Checkout_ step ids mixed in below
        /// still use snake_case.
        /// </summary>
        public const string NumAdhesive = "NumAdhesive";
        public const string NumWet = "NumWet";
        public const string NumSwatches = "NumSwatches";
        public const string NumColors = "NumColors";
        public const string Checkout_CustomerInfo_SubmitInfo = "checkout_submit_info";
        public const string Checkout_ReviewOrder_SubmitOrder = "checkout_review_submit_info";
        public const string Checkout_ConfirmationPage_Done = "checkout_confirmation_done";
        /// <summary>
        /// Sample kinds: wet only, wet plus dry, and a color swatch.
        /// </summary>
        public const string WetSamplesOnly = "WetOnly";
        public const string WetDrySamples = "WetDry";
        public const string ColorSwatchSample = "ColorSwatch";
        /// <summary>
        /// Button names for the home screen and menu. Most values are the constant name without the
        /// Button suffix; FeedbackButton records ProvideFeedback and SupportButton records FAQ
        /// instead.
        /// </summary>
        public const string BrowseAllButton = "BrowseAll";
        public const string MatchColorButton = "MatchColor";
        public const string PersonalColorFinderButton = "PersonalColorFinder";
        public const string InspirationalCollectionsButton = "InspirationalCollections";
        public const string SampleInfoButton = "SampleInfo";
        public const string MagazineButton = "Magazine";
        public const string HomeButton = "Home";
        public const string CartButton = "Cart";
        public const string PaintCalculatorButton = "PaintCalculator";

        public const string SettingsButton = "Settings";
        public const string LegalNoticesButton = "LegalNotices";
        public const string TermsofUseButton = "TermsOfUse";
        public const string PrivacyPolicyButton = "PrivacyPolicy";
        public const string DisclaimerButton = "Disclaimer";
        public const string CALegalNoticesButton = "CALegalNotices";
        public const string CADiscourseButton = "CADiscourse";
        public const string MyColorsButton = "MyColors";
        public const string FeedbackButton = "ProvideFeedback";
        public const string StoreLocatorButton = "StoreLocator";
        public const string SupportButton = "FAQ";
        public const string SetProject = "SetProject";
        public const string FindPainterButton = "FindPainter";




        /// <summary>
        /// The Tab suffix keeps HomeTab and CartTab distinct from the Home and Cart button values
        /// above.
        /// </summary>
        public const string HomeTab = "HomeTab";
        public const string MatchTab = "MatchTab";
        public const string MyColorsTab = "MyColorsTab";
        public const string CartTab = "CartTab";
        public const string MenuTab = "MenuTab";

        /// <summary>
        /// Image sources: picking or taking a photo, the two social sources, and a general photo
        /// source.
        /// </summary>
        public const string PickPhoto = "PickPhoto";
        public const string TakePhoto = "TakePhoto";
        public const string FromPinterest = "FromPinterest";
        public const string FromInstagram = "FromInstagram";
        public const string FromPhoto = "FromPhoto";

        /// <summary>
        /// Quiz events. QuizNumDisliked and QuizNumLiked end in a colon, unlike every other value
        /// here.
        /// </summary>
        public const string QuizBack = "quiz_back";
        public const string QuizSelectColorFamilies = "quiz_select_color_families";
        public const string QuizSelectColorSubFamilies = "quiz_select_color_subfamilies";
        public const string QuizLikeColor = "quiz_like_color";
        public const string QuizDislikeColor = "quiz_dislike_color";
        public const string QuizSelectTwo = "quiz_select_two";
        public const string QuizAddAllToCart = "my_color_add_all_quiz";
        public const string QuizKeepSwiping = "quiz_keep_swiping";
        public const string QuizMoveOn = "quiz_move_on";
        public const string QuizInstructions = "quiz_instruction_got_it";
        public const string QuizRestart = "quiz_restart";
        public const string QuizReachedEndColors = "quiz_reached_end_colors";
        public const string QuizNumDisliked = "NumDisliked:";
        public const string QuizNumLiked = "NumLiked:";
        public const string QuizYourPalette = "quiz_your_palette";
        public const string QuizStart = "quiz_start";

        /// <summary>
        /// The quiz step a later action came from, from the family choice through swiping and the
        /// pick-two step to the results.
        /// </summary>
        public const string QuizFromColorFamilies = "FromColorFamilies";
        public const string QuizFromSubFamilies = "FromSubFamilies";
        public const string QuizFromSwiping = "FromSwiping";
        public const string QuizFromPick2 = "FromPick2";
        public const string QuizFromResults = "FromQuizResults";

        /// <summary>
        /// Source values naming where an action started. FromCarouselColorDetail and
        /// FromCarouselInstructions record ColorDetail and AppInstructions without the From prefix.
        /// FromManageColorComplements records FromManageColorCombinations. Match recorded data by
        /// these values, not by the constant names.
        /// </summary>
        public const string FromColorDetail = "FromColorDetail";
        public const string FromPalettes = "FromPalettes";
        public const string FromSimilar = "FromSimilar";
        public const string FromSuggested = "FromSuggested";
        public const string FromCollections = "FromCollections";
        public const string FromCart = "FromCart";
        public const string FromPopular = "FromPopular";
        public const string FromSubColorFamilyPopular = "FromSubColorFamilyPopular";
        public const string FromColorFamily = "FromColorFamily";
        public const string FromSeeAll = "FromSeeAll";
        public const string FromMatch = "FromMatch";
        public const string FromHome = "FromHome";
        public const string FromMyColors = "FromMyColors";
        public const string FromMyPalettes = "FromMyPalettes";
        public const string FromCarouselColorDetail = "ColorDetail";
        public const string FromCarouselInstructions = "AppInstructions";
        public const string FromShades = "FromShades";
        public const string FromManageColorComplements = "FromManageColorCombinations";
        public const string FromMenu = "FromMenu";
        public const string FromColorQuiz = "FromColorQuiz";
        public const string FromViewPalette = "FromViewPalette";
        public const string FromFeatureComingSoon = "FromFeatureComingSoon;";
        public const string FromAddToCartModal = "FromAddToCartModal";
        public const string FromSearch = "FromSearch";
        public const string FromCreatePalette = "FromCreatePalette";
        public const string FromPaintCalculator = "FromPaintCalculator";

        /// <summary>
        /// My-palette lifecycle events: add, remove, close, rotate, start and edit.
        /// </summary>
        public const string AddMyPalette = "my_palette_add";
        public const string RemoveMyPalette = "my_palette_remove";
        public const string ExitPalette = "my_palette_close";
        public const string RotatePalette = "my_palette_rotate";
        public const string StartPalette = "my_palette_start";
        public const string EditPalette = "my_palette_edit";

        /// <summary>
        /// Primary, secondary and tertiary source values and the favorites and suggested tab
        /// sources. ExploreColors is the one snake_case event id in this block.
        /// </summary>
        public const string FromPrimary = "FromPrimary";
        public const string FromSecondary = "FromSecondary";
        public const string FromTertiary = "FromTertiary";
        public const string FromFavoritesTab = "FromFavoritesTab";
        public const string FromSuggestedTab = "FromSuggestedTab";
        public const string ExploreColors = "explore_colors_clicked";

        /// <summary>
        /// Review prompt events: show and dismiss pairs for the rating, store review and feedback
        /// modals, plus go-to events for the store review and the feedback survey.
        /// </summary>
        public const string ReviewInAppRating = "review_in_app_rating";
        public const string ReviewGoToFeedbackSurvey = "review_goto_feedback_survey";
        public const string ReviewShowRatingModal = "review_show_rating_modal";
        public const string ReviewDismissRatingModal = "review_dismiss_rating_modal";
        public const string ReviewShowStoreReviewModal = "review_show_store_review_modal";
        public const string ReviewDismissStoreReviewModal = "review_dismiss_store_review_modal";
        public const string ReviewGoToStoreReview = "review_goto_store_review";
        public const string ReviewShowFeedbackModal = "review_show_feedback_modal";
        public const string ReviewDismissFeedbackModal = "review_dismiss_feedback_modal";

        /// <summary>
        /// This is the name of a user property, not an event; it fits the userPropertyName argument
        /// of IAnalyticsManager.SetUserProperty.
        /// </summary>
        public const string ReviewGroupUserProperty = "in_app_review_group";

        //Native Rating modal (Apple or Google controlled)
        public const string NativeReviewShowReviewModal= "request_appstore_review_modal";

        /// <summary>
        /// Plain value NotAvailable, not an event id.
        /// </summary>
        public const string InfoNotAvailable = "NotAvailable";

        /// <summary>
        /// Paint calculator events. The digits 1 to 4 in the ids give the order of the four steps
        /// between start and results.
        /// </summary>
        public const string PaintCalcClicked = "paintcalc_clicked";
        public const string PaintCalcStart = "paintcalc_start";
        public const string PaintCalc1RoomSize = "paintcalc_1_room_size";
        public const string PaintCalc2RoomHeight = "paintcalc_2_room_height";
        public const string PaintCalc3RoomDetails = "paintcalc_3_room_details";
        public const string PaintCalc4Change = "paintcalc_4_room_change";
        public const string PaintCalcResults = "paintcalc_results";
        public const string PaintCalcFinish = "paintcalc_finish";

        /// <summary>
        /// Painter search events. The last three PascalCase values name the contact channels: phone
        /// call, text message and WhatsApp.
        /// </summary>
        public const string FindPainterClicked = "find_painter_clicked";
        public const string FindPainterSearch = "find_painter_search";
        public const string FindPainterContact = "find_painter_contact";
        public const string FindPainterContactError = "find_painter_contact_error";
        public const string FindPainterOptionCall = "PhoneCall";
        public const string FindPainterOptionText = "TextMessage";
        public const string FindPainterOptionWhatsApp = "WhatsApp";
    }
}
