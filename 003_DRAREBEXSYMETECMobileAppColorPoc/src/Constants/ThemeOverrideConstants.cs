/*
 * Holds string keys for theme colors, grouped by screen element. Each key is a public static field
 * whose value is a lowercase, hyphenated name beginning with "app-" and usually ending in
 * "-color". Numbered elements follow one pattern: home cards run 1 to 4 with background, border
 * and icon keys, and project cards run 1 to 6 with background and icon keys.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants
{
    /// <summary>
    /// Static string properties are defined here that represent the keys used to look up themeable values
    /// from the theme that has been loaded to resources within the app.
    /// </summary>
    public static class ThemeOverrideConstants
    {
        // App Header
        public static string AppHeaderBackgroundColor = "app-header-background-color";
        /// <summary>
        /// This is the accent variant of the header key above, with "accent" inserted after
        /// "app-header".
        /// </summary>
        public static string AppHeaderAccentBackgroundColor = "app-header-accent-background-color";

        // App Badge Color
        public static string AppBadgeBackgroundColor = "app-badge-background-color";

        // Home Card
        public static string AppHomeCard1BackgroundColor = "app-homecard-1-background-color";
        /// <summary>
        /// The home card keys differ only in the digit. Card n maps to
        /// "app-homecard-n-background-color", so card 2 here gives
        /// "app-homecard-2-background-color".
        /// </summary>
        public static string AppHomeCard2BackgroundColor = "app-homecard-2-background-color";
        public static string AppHomeCard3BackgroundColor = "app-homecard-3-background-color";
        public static string AppHomeCard4BackgroundColor = "app-homecard-4-background-color";

        /// <summary>
        /// Border keys reuse the 1 to 4 numbering, so card n's background, border and icon keys all
        /// share index n.
        /// </summary>
        public static string AppHomeCard1BorderColor = "app-homecard-1-border-color";
        public static string AppHomeCard2BorderColor = "app-homecard-2-border-color";
        public static string AppHomeCard3BorderColor = "app-homecard-3-border-color";
        public static string AppHomeCard4BorderColor = "app-homecard-4-border-color";

        public static string AppHomeCard1IconColor = "app-homecard-1-icon-color";
        public static string AppHomeCard2IconColor = "app-homecard-2-icon-color";
        public static string AppHomeCard3IconColor = "app-homecard-3-icon-color";
        public static string AppHomeCard4IconColor = "app-homecard-4-icon-color";

        // ButtonBox
        public static string AppButtonBoxBorderColor = "app-buttonbox-border-color";
        /// <summary>
        /// The selected-state key appends "-selected" after the full border key rather than
        /// replacing "color".
        /// </summary>
        public static string AppButtonBoxBorderSelected = "app-buttonbox-border-color-selected";

        // ColorGame
        public static string AppColorGameLikeBackgroundColor = "app-colorgame-like-background-color";
        /// <summary>
        /// This is the dislike counterpart of the like key above, and the two keys differ only in
        /// that word.
        /// </summary>
        public static string AppColorGameDislikeBackgroundColor = "app-colorgame-dislike-background-color";

        // ProjectCard
        public static string AppProjectCard1Background = "app-projectcard-1-background-color";
        /// <summary>
        /// The project card field names drop "Color", yet each key string still ends in
        /// "-background-color".
        /// </summary>
        public static string AppProjectCard2Background = "app-projectcard-2-background-color";
        public static string AppProjectCard3Background = "app-projectcard-3-background-color";
        public static string AppProjectCard4Background = "app-projectcard-4-background-color";
        public static string AppProjectCard5Background = "app-projectcard-5-background-color";
        public static string AppProjectCard6Background = "app-projectcard-6-background-color";

        /// <summary>
        /// Like the backgrounds, the icon keys run 1 to 6, which is two more than the home card
        /// set.
        /// </summary>
        public static string AppProjectCard1Icon = "app-projectcard-1-icon-color";
        public static string AppProjectCard2Icon = "app-projectcard-2-icon-color";
        public static string AppProjectCard3Icon = "app-projectcard-3-icon-color";
        public static string AppProjectCard4Icon = "app-projectcard-4-icon-color";
        public static string AppProjectCard5Icon = "app-projectcard-5-icon-color";
        public static string AppProjectCard6Icon = "app-projectcard-6-icon-color";

        //Animation
        public static string AppRemoveColorTextColor = "app-remove-color-text-color";
        /// <summary>
        /// This entry sits under the animation heading but holds a color key like the others. The
        /// shadow color key that follows also ends in "-color".
        /// </summary>
        public static string AppLoadingBarLoadingColor = "app-loadingbar-loading-color";

        // Shadow
        public static string AppShadowColor = "app-shadow-color";
    }
}
