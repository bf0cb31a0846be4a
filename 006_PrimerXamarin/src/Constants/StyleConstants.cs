/*
 * Collects string keys for fonts, styles, a control template, colours, typography presets, sizes
 * and toast, tab and card colours, so code can name a shared resource by a field instead of
 * repeating a literal. Each value is a key into the application resource dictionary, where the
 * resources themselves live. Looked up through StyleHelper, an absent key gives a fallback such as
 * Color.Black or null, not an error. Every member is a public static field that is neither const
 * nor readonly, so any code can reassign it at runtime, and all later lookups through that field
 * then use the new key.
 */
namespace Primer.Xamarin.Constants
{
    public static class StyleConstants
    {
        #region /*----- Styles -----*/

        // fonts
        #region Fonts
        public static string RegularFont = "RegularFont";
        #endregion

        // icons
        #region Icons
        public static string ExtraSmallFlatIconLabel = "ExtraSmallFlatIconLabel";
        public static string SmallFlatIconLabel = "SmallFlatIconLabel";
        public static string MediumFlatIconLabel = "MediumFlatIconLabel";
        public static string LargeFlatIconLabel = "LargeFlatIconLabel";
        public static string ExtraLargeFlatIconLabel = "ExtraLargeFlatIconLabel";
        #endregion

        // control templates
        #region ControlTemplates
        public static string HeaderControlTemplate = "Header";

        #endregion

        // colors
        #region Primer Colors
        public static string PmrColorProminentText = "pmr-color-prominent-text";
        public static string PmrColorCoreText = "pmr-color-core-text";
        public static string PmrColorDeemphasizedText = "pmr-color-deemphasized-text";

        public static string PmrColorProminentTextInverted = "pmr-color-prominent-text-inverted";
        public static string PmrColorCoreTextInverted = "pmr-color-core-text-inverted";
        public static string PmrColorDeemphasizedTextInverted = "pmr-color-deemphasized-text-inverted";

        public static string PmrColorLinkText = "pmr-color-link-text";
        public static string PmrColorLinkTextHover = "pmr-color-link-text-hover";

        public static string PmrColorLinkTextInverted = "pmr-color-link-text-inverted";
        public static string PmrColorLinkTextHoverInverted = "pmr-color-link-text-hover-inverted";

        /// <summary>
        /// Navigation text comes in three tiers, secondary, primary and global, each with a base
        /// key and a hover key; the inverted versions of all six follow after them.
        /// </summary>
        public static string PmrColorSecondaryNavText = "pmr-color-secondary-nav-text";
        public static string PmrColorSecondaryNavTextHover = "pmr-color-secondary-nav-text-hover";

        public static string PmrColorPrimaryNavText = "pmr-color-primary-nav-text";
        public static string PmrColorPrimaryNavTextHover = "pmr-color-primary-nav-text-hover";

        public static string PmrColorGlobalNavText = "pmr-color-global-nav-text";
        public static string PmrColorGlobalNavTextHover = "pmr-color-global-nav-text-hover";

        public static string PmrColorSecondaryNavTextInverted = "pmr-color-secondary-nav-text-inverted";
        public static string PmrColorSecondaryNavTextHoverInverted = "pmr-color-secondary-nav-text-hover-inverted";

        public static string PmrColorPrimaryNavTextInverted = "pmr-color-primary-nav-text-inverted";
        public static string PmrColorPrimaryNavTextHoverInverted = "pmr-color-primary-nav-text-hover-inverted";

        public static string PmrColorGlobalNavTextInverted = "pmr-color-global-nav-text-inverted";
        public static string PmrColorGlobalNavTextHoverInverted = "pmr-color-global-nav-text-hover-inverted";

        /// <summary>
        /// Button colours pair a fill key with a -text key for the label drawn on it, in default,
        /// primary and hover forms, and each pair also has an inverted twin.
        /// </summary>
        public static string PmrColorButtonDefault = "pmr-color-button-default";
        public static string PmrColorButtonDefaultText = "pmr-color-button-default-text";

        public static string PmrColorButtonPrimary = "pmr-color-button-primary";
        public static string PmrColorButtonPrimaryText = "pmr-color-button-primary-text";

        public static string PmrColorButtonDefaultInverted = "pmr-color-button-default-inverted";
        public static string PmrColorButtonDefaultTextInverted = "pmr-color-button-default-text-inverted";

        public static string PmrColorButtonPrimaryInverted = "pmr-color-button-primary-inverted";
        public static string PmrColorButtonPrimaryTextInverted = "pmr-color-button-primary-text-inverted";

        public static string PmrColorButtonHover = "pmr-color-button-hover";
        public static string PmrColorButtonHoverText = "pmr-color-button-hover-text";

        public static string PmrColorButtonHoverInverted = "pmr-color-button-hover-inverted";
        public static string PmrColorButtonHoverTextInverted = "pmr-color-button-hover-text-inverted";

        /// <summary>
        /// The disabled state has three keys, background, text and label, where the buttons have
        /// pairs.
        /// </summary>
        public static string PmrColorDisabledBackground = "pmr-color-disabled-background";
        public static string PmrColorDisabledText = "pmr-color-disabled-text";
        public static string PmrColorDisabledLabel = "pmr-color-disabled-label";

        public static string PmrColorDisabledBackgroundInverted = "pmr-color-disabled-background-inverted";
        public static string PmrColorDisabledTextInverted = "pmr-color-disabled-text-inverted";
        public static string PmrColorDisabledLabelInverted = "pmr-color-disabled-label-inverted";

        /// <summary>
        /// Seven table keys, from header to row hover; the zebra key names the colour of alternate
        /// rows.
        /// </summary>
        public static string PmrColorTableHeader = "pmr-color-table-header";
        public static string PmrColorTableBody = "pmr-color-table-body";
        public static string PmrColorTableFooter = "pmr-color-table-footer";
        public static string PmrColorTableBorder = "pmr-color-table-border";
        public static string PmrColorTableHeaderRow = "pmr-color-table-header-row";
        public static string PmrColorTableRowZebra = "pmr-color-table-row-zebra";
        public static string PmrColorTableRowHover = "pmr-color-table-row-hover";

        public static string PmrColorTableHeaderInverted = "pmr-color-table-header-inverted";
        public static string PmrColorTableBodyInverted = "pmr-color-table-body-inverted";
        public static string PmrColorTableFooterInverted = "pmr-color-table-footer-inverted";
        public static string PmrColorTableBorderInverted = "pmr-color-table-border-inverted";
        public static string PmrColorTableHeaderRowInverted = "pmr-color-table-header-row-inverted";
        public static string PmrColorTableRowZebraInverted = "pmr-color-table-row-zebra-inverted";
        public static string PmrColorTableRowHoverInverted = "pmr-color-table-row-hover-inverted";
        
        /// <summary>
        /// Input keys cover the field's background, text and label, then a checked state with
        /// background and text, then one combined hover-focus key.
        /// </summary>
        public static string PmrColorInputBackground = "pmr-color-input-background";
        public static string PmrColorInputText = "pmr-color-input-text";
        public static string PmrColorInputLabel = "pmr-color-input-label";

        public static string PmrColorInputBackgroundInverted = "pmr-color-input-background-inverted";
        public static string PmrColorInputTextInverted = "pmr-color-input-text-inverted";
        public static string PmrColorInputLabelInverted = "pmr-color-input-label-inverted";

        public static string PmrColorInputCheckedBackground = "pmr-color-input-checked-background";
        public static string PmrColorInputCheckedText = "pmr-color-input-checked-text";

        public static string PmrColorInputCheckedBackgroundInverted = "pmr-color-input-checked-background-inverted";
        public static string PmrColorInputCheckedTextInverted = "pmr-color-input-checked-text-inverted";

        public static string PmrColorInputHoverFocus = "pmr-color-input-hover-focus";
        public static string PmrColorInputHoverFocusInverted = "pmr-color-input-hover-focus-inverted";

        /// <summary>
        /// Four background levels, plain, offset, body and element, with each inverted twin listed
        /// after all four plain keys.
        /// </summary>
        public static string PmrColorBackground = "pmr-color-background";
        public static string PmrColorBackgroundOffset = "pmr-color-background-offset";
        public static string PmrColorBackgroundBody = "pmr-color-background-body";
        public static string PmrColorBackgroundElement = "pmr-color-background-element";
        public static string PmrColorBackgroundInverted = "pmr-color-background-inverted";
        public static string PmrColorBackgroundOffsetInverted = "pmr-color-background-offset-inverted";
        public static string PmrColorBackgroundBodyInverted = "pmr-color-background-body-inverted";
        public static string PmrColorBackgroundElementInverted = "pmr-color-background-element-inverted";

        public static string PmrColorBorder = "pmr-color-border";
        public static string PmrColorBorderInverted = "pmr-color-border-inverted";
        public static string PmrColorNeutralWhite = "pmr-color-neutral-white";
        public static string PmrColorNeutralBlack = "pmr-color-neutral-black";
        /// <summary>
        /// These three keys use an app- prefix instead of pmr-, and their field names start with
        /// App instead of Pmr, so a key's prefix can be read off its field name.
        /// </summary>
        public static string AppColorBlack50 = "app-color-black-50";
        public static string AppColorBlack20 = "app-color-black-20";
        /// <summary>
        /// Status colours success, error, warning and neutral, each with a -light variant listed
        /// after the four base keys.
        /// </summary>
        public static string PmrColorSuccess = "pmr-color-success";
        public static string PmrColorError = "pmr-color-error";
        public static string PmrColorWarning = "pmr-color-warning";
        public static string PmrColorNeutral = "pmr-color-neutral";
        public static string PmrColorSuccessLight = "pmr-color-success-light";
        public static string PmrColorErrorLight = "pmr-color-error-light";
        public static string PmrColorWarningLight = "pmr-color-warning-light";
        public static string PmrColorNeutralLight = "pmr-color-neutral-light";
        public static string AppColorColorScienceGray = "app-color-colorscience-gray";
        #endregion

        // typography
        #region Typography
        public static string TextPreset1 = "text.preset-1";
        public static string TextPreset2 = "text.preset-2";
        public static string TextPreset2_Bold = "text.preset-2-700";
        public static string TextPreset3 = "text.preset-3";
        public static string TextPreset3_Bold = "text.preset-3-700";
        public static string TextPreset4 = "text.preset-4";
        public static string TextPreset4_Bold = "text.preset-4-700";
        public static string TextPreset5 = "text.preset-5";
        public static string TextPreset5_Bold = "text.preset-5-700";
        public static string TextPreset6 = "text.preset-6";
        public static string TextPreset7 = "text.preset-7";

        /// <summary>
        /// Four icon presets, keyed in the same dotted form as the text presets.
        /// </summary>
        public static string IconPreset1 = "icon.preset-1";
        public static string IconPreset2 = "icon.preset-2";
        public static string IconPreset3 = "icon.preset-3";
        public static string IconPreset4 = "icon.preset-4";

        /// <summary>
        /// These keys drop the pmr- prefix and name the text role directly, and they mark variants
        /// with a double hyphen, as in core-text--small.
        /// </summary>
        public static string PmrTypeHeading1 = "heading-1";
        public static string PmrTypeHeading2 = "heading-2";
        public static string PmrTypeHeading3 = "heading-3";
        public static string PmrTypeHeading4 = "heading-4";
        public static string PmrTypeHeading5 = "heading-5";
        public static string PmrTypeHeading6 = "heading-6";
        public static string PmrTypeHeading7 = "heading-7";
        public static string PmrTypeDescriptionText = "description-text";
        public static string PmrTypeCoreText = "core-text";
        public static string PmrTypeCoreTextSmall = "core-text--small";
        public static string PmrTypePromoText = "promo-text";
        public static string PmrTypePromoTextKicker = "promo-text-kicker";
        /// <summary>
        /// The key here is promo-text-sup although the field is PmrTypeTextSup; when tracing the
        /// resource, search by the key string, not the field name.
        /// </summary>
        public static string PmrTypeTextSup = "promo-text-sup";
        public static string PmrTypeTableHeaderCell = "table-header-cell";
        public static string PmrTypeTableCell = "table-cell";
        public static string PmrTypeKeyValueKey = "key-value-key";
        public static string PmrTypeKeyValueValue = "key-value-value";
        public static string PmrTypeKeyValueKeyLarge = "key-value-key--large";
        /// <summary>
        /// The key ends in --large although the field name does not; it is the large counterpart of
        /// PmrTypeKeyValueValue.
        /// </summary>
        public static string PmrTypeTypeKeyValueValue = "key-value-value--large";
        public static string PmrTypeFormControlLabel = "form-control-label";
        public static string PmrTypeFormControlLabelFlag = "form-control-label-flag";
        /// <summary>
        /// The key is form-control-text, without the doubled Control of the field name.
        /// </summary>
        public static string PmrTypeFormControlControlText = "form-control-text";
        public static string PmrTypeFormControlFieldnote = "form-control-fieldnote";
        public static string PmrTypePrimaryNavLink = "primary-nav-link";
        public static string PmrTypeSecondayNavLink = "secondary-nav-link";
        public static string PmrTypeUtilityNavLink = "utility-nav-link";
        public static string PmrTypeBreadcrumbLink = "breadcrumb-link";
        public static string PmrTypeButtonText = "button-text";
        public static string PmrTypeButtonTextSmall = "button-text--small";
        public static string PmrTypeTabsLink = "tabs-link";
        #endregion

        // spacing
        #region Spacing
        // border radius (corner-radius)
        public static string PmrCornerRadiusButton = "pmr-corner-radius-button";
        public static string PmrCornerRadiusButtonSmall = "pmr-corner-radius-button-small";
        public static string PmrSidesButtonIconOnly = "pmr-sides-button-icononly";
        public static string PmrCornerRadiusButtonAction = "pmr-corner-radius-button-action";
        public static string PmrSidesButtonAction = "pmr-sides-button-action";

        /// <summary>
        /// Swatch sizes come as width and height pairs for default, extra small, small and large.
        /// Besides the general swatch corner radius, only extra small has a corner-radius key of
        /// its own.
        /// </summary>
        public static string PmrWidthColorSwatchDefault = "pmr-width-color-swatch-default";
        public static string PmrHeightColorSwatchDefault = "pmr-height-color-swatch-default";
        public static string PmrWidthColorSwatchXSmall = "pmr-width-color-swatch-xsmall";
        public static string PmrHeightColorSwatchXSmall = "pmr-height-color-swatch-xsmall";
        public static string PmrWidthColorSwatchSmall = "pmr-width-color-swatch-small";
        public static string PmrHeightColorSwatchSmall = "pmr-height-color-swatch-small";
        public static string PmrWidthColorSwatchLarge = "pmr-width-color-swatch-large";
        public static string PmrHeightColorSwatchLarge = "pmr-height-color-swatch-large";
        public static string PmrCornerRadiusColorSwatch = "pmr-corner-radius-color-swatch";
        public static string PmrCornerRadiusColorSwatchXSmall = "pmr-corner-radius-color-swatch-xsmall";
        public static string PmrSidesColorSwatch = "pmr-sides-color-swatch";
        #endregion

        // alerts
        #region Alerts
        public static string PmrColorBackgroundToastNeutral = "pmr-color-background-toast-neutral";
        public static string PmrColorBackgroundToastSuccess = "pmr-color-background-toast-success";
        public static string PmrColorBackgroundToastWarning = "pmr-color-background-toast-warning";
        public static string PmrColorBackgroundToastError = "pmr-color-background-toast-error";

        public static string PmrColorBorderToastNeutral = "pmr-color-border-toast-neutral";
        public static string PmrColorBorderToastSuccess = "pmr-color-border-toast-success";
        public static string PmrColorBorderToastWarning = "pmr-color-border-toast-warning";
        public static string PmrColorBorderToastError = "pmr-color-border-toast-error";

        /// <summary>
        /// In these keys the words run text-icon, the reverse of IconText in the field names.
        /// </summary>
        public static string PmrColorIconTextToastNeutral = "pmr-color-text-icon-toast-neutral";
        public static string PmrColorIconTextToastSuccess = "pmr-color-text-icon-toast-success";
        public static string PmrColorIconTextToastWarning = "pmr-color-text-icon-toast-warning";
        public static string PmrColorIconTextToastError = "pmr-color-text-icon-toast-error";
        #endregion

        // tabs
        #region Tabs
        public static string PmrColorTabSelectedText = "pmr-color-tab-selected-text";
        public static string PmrColorTabSelectedUnderline = "pmr-color-tab-selected-underline";
        public static string PmrColorTabAndroidPadding = "pmr-color-tab-android-padding";
        #endregion

        // cards
        #region Cards
        public static string PmrColorBorderCard = "pmr-color-border-card";
        #endregion
        #endregion
    }
}
