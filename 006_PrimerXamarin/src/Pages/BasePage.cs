/*
 * A ContentPage that renders through the "Header" control template and exposes bindable settings
 * for it. Setting HeaderBackgroundColor recomputes HeaderFontColor and HeaderLogo from whether the
 * background is dark. Each change to a side's visibility, text or icon re-runs SetHeaderButtons,
 * which sets the read-only Show…Button flags so that at most one of the three forms per side is
 * true. The constructor installs a default back command and runs both calculations once, so the
 * flags and colours match the defaults before any property is set.
 */
using System.Linq;
using System.Windows.Input;
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using Xamarin.Forms;

namespace Primer.Xamarin.Pages
{
    /// <summary>
    /// A page drawn inside the "Header" control template of the base style: a header bar with an
    /// optional left and right button, the logo or the title, and a border under it.
    /// </summary>
    public class BasePage : ContentPage
    {
        /// <summary>
        /// How the right header button is meant to look.
        /// </summary>
        public enum ButtonType
        {
            Text,
            Solid,
            Button
        }

        #region Properties
        /// <summary>
        /// Its handler, like those of ShowRightButton and the four text and icon properties,
        /// re-runs SetHeaderButtons. With this default of true and the back-icon default, the left
        /// side starts in its icon-only form whenever that icon name is non-empty.
        /// </summary>
        public static readonly BindableProperty ShowLeftButtonProperty = BindableProperty.Create(nameof(ShowLeftButton), typeof(bool), typeof(BasePage), true, propertyChanged: OnHeaderButtonChange);
        public bool ShowLeftButton
        {
            get => (bool)GetValue(ShowLeftButtonProperty);
            set => SetValue(ShowLeftButtonProperty, value);
        }

        /// <summary>
        /// Defaults to false, so the right side shows nothing until this is set, even if its text
        /// or icon is set.
        /// </summary>
        public static readonly BindableProperty ShowRightButtonProperty = BindableProperty.Create(nameof(ShowRightButton), typeof(bool), typeof(BasePage), false, propertyChanged: OnHeaderButtonChange);
        public bool ShowRightButton
        {
            get => (bool)GetValue(ShowRightButtonProperty);
            set => SetValue(ShowRightButtonProperty, value);
        }

        /// <summary>
        /// ShowLogo, ShowColorLogo and ShowHeaderBorder have no change handlers; they are plain
        /// bindable values, all defaulting to true.
        /// </summary>
        public static readonly BindableProperty ShowLogoProperty = BindableProperty.Create(nameof(ShowLogo), typeof(bool), typeof(BasePage), true);
        public bool ShowLogo
        {
            get => (bool)GetValue(ShowLogoProperty);
            set => SetValue(ShowLogoProperty, value);
        }

        public static readonly BindableProperty ShowColorLogoProperty = BindableProperty.Create(nameof(ShowColorLogo), typeof(bool), typeof(BasePage), true);
        public bool ShowColorLogo
        {
            get => (bool)GetValue(ShowColorLogoProperty);
            set => SetValue(ShowColorLogoProperty, value);
        }

        public static readonly BindableProperty ShowHeaderBorderProperty = BindableProperty.Create(nameof(ShowHeaderBorder), typeof(bool), typeof(BasePage), true);
        public bool ShowHeaderBorder
        {
            get => (bool)GetValue(ShowHeaderBorderProperty);
            set => SetValue(ShowHeaderBorderProperty, value);
        }

        /// <summary>
        /// Has a change handler, but the default White never triggers it, which is why the
        /// constructor calls SetHeaderColors itself.
        /// </summary>
        public static readonly BindableProperty HeaderBackgroundColorProperty = BindableProperty.Create(nameof(HeaderBackgroundColor), typeof(Color), typeof(BasePage), Color.White, propertyChanged: OnHeaderBackgroundColorChange);
        public Color HeaderBackgroundColor
        {
            get => (Color)GetValue(HeaderBackgroundColorProperty);
            set => SetValue(HeaderBackgroundColorProperty, value);
        }

        /// <summary>
        /// Normally written by SetHeaderColors. A value set directly is replaced the next time
        /// HeaderBackgroundColor changes.
        /// </summary>
        public static readonly BindableProperty HeaderFontColorProperty = BindableProperty.Create(nameof(HeaderFontColor), typeof(Color), typeof(BasePage), Color.Black);
        public Color HeaderFontColor
        {
            get => (Color)GetValue(HeaderFontColorProperty);
            set => SetValue(HeaderFontColorProperty, value);
        }

        /// <summary>
        /// Normally chosen by SetHeaderColors between the light and dark logo constants.
        /// </summary>
        public static readonly BindableProperty HeaderLogoProperty = BindableProperty.Create(nameof(HeaderLogo), typeof(ImageSource), typeof(BasePage), null);
        public ImageSource HeaderLogo
        {
            get => (ImageSource)GetValue(HeaderLogoProperty);
            set => SetValue(HeaderLogoProperty, value);
        }

        public static readonly BindableProperty LeftButtonIconProperty = BindableProperty.Create(nameof(LeftButtonIcon), typeof(string), typeof(BasePage), AppConstants.ActionIcon_Back, propertyChanged: OnHeaderButtonChange);
        public string LeftButtonIcon
        {
            get => (string)GetValue(LeftButtonIconProperty);
            set => SetValue(LeftButtonIconProperty, value);
        }

        public static readonly BindableProperty LeftButtonTextProperty = BindableProperty.Create(nameof(LeftButtonText), typeof(string), typeof(BasePage), string.Empty, propertyChanged: OnHeaderButtonChange);
        public string LeftButtonText
        {
            get => (string)GetValue(LeftButtonTextProperty);
            set => SetValue(LeftButtonTextProperty, value);
        }

        /// <summary>
        /// Has no change handler. Replacing it, for example from XAML or a binding, overrides the
        /// back command installed by the constructor.
        /// </summary>
        public static readonly BindableProperty LeftButtonCommandProperty = BindableProperty.Create(nameof(LeftButtonCommand), typeof(ICommand), typeof(BasePage), null);
        public ICommand LeftButtonCommand
        {
            get => (ICommand)GetValue(LeftButtonCommandProperty);
            set => SetValue(LeftButtonCommandProperty, value);
        }

        public static readonly BindableProperty RightButtonIconProperty = BindableProperty.Create(nameof(RightButtonIcon), typeof(string), typeof(BasePage), string.Empty, propertyChanged: OnHeaderButtonChange);
        public string RightButtonIcon
        {
            get => (string)GetValue(RightButtonIconProperty);
            set => SetValue(RightButtonIconProperty, value);
        }

        public static readonly BindableProperty RightButtonTextProperty = BindableProperty.Create(nameof(RightButtonText), typeof(string), typeof(BasePage), string.Empty, propertyChanged: OnHeaderButtonChange);
        public string RightButtonText
        {
            get => (string)GetValue(RightButtonTextProperty);
            set => SetValue(RightButtonTextProperty, value);
        }

        /// <summary>
        /// Defaults to Text. It is only stored as a bindable value and has no change handler.
        /// </summary>
        public static readonly BindableProperty RightButtonTypeProperty = BindableProperty.Create(nameof(RightButtonType), typeof(ButtonType), typeof(BasePage), ButtonType.Text);
        public ButtonType RightButtonType
        {
            get => (ButtonType)GetValue(RightButtonTypeProperty);
            set => SetValue(RightButtonTypeProperty, value);
        }

        /// <summary>
        /// Defaults to null, so the right button has no action until a command is supplied.
        /// </summary>
        public static readonly BindableProperty RightButtonCommandProperty = BindableProperty.Create(nameof(RightButtonCommand), typeof(ICommand), typeof(BasePage), null);
        public ICommand RightButtonCommand
        {
            get => (ICommand)GetValue(RightButtonCommandProperty);
            set => SetValue(RightButtonCommandProperty, value);
        }

        /// <summary>
        /// The six Show…Button properties have private setters: they are outputs of
        /// SetHeaderButtons for bindings to read, not inputs.
        /// </summary>
        public static readonly BindableProperty ShowLeftIconButtonProperty = BindableProperty.Create(nameof(ShowLeftIconButton), typeof(bool), typeof(BasePage), false);
        public bool ShowLeftIconButton
        {
            get => (bool)GetValue(ShowLeftIconButtonProperty);
            private set => SetValue(ShowLeftIconButtonProperty, value);
        }

        public static readonly BindableProperty ShowLeftTextButtonProperty = BindableProperty.Create(nameof(ShowLeftTextButton), typeof(bool), typeof(BasePage), false);
        public bool ShowLeftTextButton
        {
            get => (bool)GetValue(ShowLeftTextButtonProperty);
            private set => SetValue(ShowLeftTextButtonProperty, value);
        }

        public static readonly BindableProperty ShowLeftTextAndIconButtonProperty = BindableProperty.Create(nameof(ShowLeftTextAndIconButton), typeof(bool), typeof(BasePage), false);
        public bool ShowLeftTextAndIconButton
        {
            get => (bool)GetValue(ShowLeftTextAndIconButtonProperty);
            private set => SetValue(ShowLeftTextAndIconButtonProperty, value);
        }

        public static readonly BindableProperty ShowRightIconButtonProperty = BindableProperty.Create(nameof(ShowRightIconButton), typeof(bool), typeof(BasePage), false);
        public bool ShowRightIconButton
        {
            get => (bool)GetValue(ShowRightIconButtonProperty);
            private set => SetValue(ShowRightIconButtonProperty, value);
        }

        public static readonly BindableProperty ShowRightTextButtonProperty = BindableProperty.Create(nameof(ShowRightTextButton), typeof(bool), typeof(BasePage), false);
        public bool ShowRightTextButton
        {
            get => (bool)GetValue(ShowRightTextButtonProperty);
            private set => SetValue(ShowRightTextButtonProperty, value);
        }

        public static readonly BindableProperty ShowRightTextAndIconButtonProperty = BindableProperty.Create(nameof(ShowRightTextAndIconButton), typeof(bool), typeof(BasePage), false);
        public bool ShowRightTextAndIconButton
        {
            get => (bool)GetValue(ShowRightTextAndIconButtonProperty);
            private set => SetValue(ShowRightTextAndIconButtonProperty, value);
        }

        /// <summary>
        /// Rows of the header template: status bar, header bar, border line, page content.
        /// </summary>
        public static readonly BindableProperty RowDefinitionsProperty = BindableProperty.Create(nameof(RowDefinitions), typeof(RowDefinitionCollection), typeof(BasePage), null,
            defaultValueCreator: bindable => new RowDefinitionCollection
            {
                new RowDefinition { Height = 0 },
                new RowDefinition { Height = 56 },
                new RowDefinition { Height = GridLength.Auto },
                new RowDefinition { Height = GridLength.Star }
            });
        /// <summary>
        /// The default comes from defaultValueCreator, so each page gets its own new collection
        /// rather than one shared instance. Editing one page's rows therefore leaves other pages'
        /// rows untouched.
        /// </summary>
        public RowDefinitionCollection RowDefinitions
        {
            get => (RowDefinitionCollection)GetValue(RowDefinitionsProperty);
            set => SetValue(RowDefinitionsProperty, value);
        }
        #endregion

        public BasePage()
        {
            ControlTemplate = StyleHelper.TryGetControlTemplate("Header");
            // Without a command of its own the left button goes back one page.
            LeftButtonCommand = new Command(async () =>
            {
                // A page shown modally is closed with PopModalAsync. Otherwise it pops only when a
                // page lies below it, so on a root page the command does nothing.
                if (Navigation.ModalStack.Contains(this))
                {
                    await Navigation.PopModalAsync();
                }
                else if (Navigation.NavigationStack.Count > 1)
                {
                    await Navigation.PopAsync();
                }
            });
            // Property-changed handlers do not fire for default values, so both calculations run
            // here once to derive the header colour, logo and Show flags from the defaults.
            SetHeaderColors(HeaderBackgroundColor);
            SetHeaderButtons();
        }

        #region Events
        private static void OnHeaderBackgroundColorChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is BasePage page && newValue is Color color)
            {
                page.SetHeaderColors(color);
            }
        }

        /// <summary>
        /// Text and logo turn light on a dark header and dark on a light one.
        /// </summary>
        private void SetHeaderColors(Color background)
        {
            // Xamarin.Forms colour channels are doubles from 0 to 1. Scaling by 255 and truncating
            // gives integers from 0 to 255; for example, an R of 0.5 becomes 127.
            var rgb = new RGB((int)(background.R * 255), (int)(background.G * 255), (int)(background.B * 255));
            if (rgb.IsDark)
            {
                HeaderFontColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentTextInverted);
                HeaderLogo = AppConstants.HeaderLogoLight;
            }
            else
            {
                HeaderFontColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentText);
                HeaderLogo = AppConstants.HeaderLogoDark;
            }
        }

        /// <summary>
        /// Shared by ShowLeftButton, ShowRightButton and the four text and icon properties; the
        /// as-cast with ?. skips any bindable that is not a BasePage.
        /// </summary>
        private static void OnHeaderButtonChange(BindableObject bindable, object oldValue, object newValue)
        {
            (bindable as BasePage)?.SetHeaderButtons();
        }

        /// <summary>
        /// Each side shows one of its three forms, chosen by which of its text and icon are set.
        /// </summary>
        private void SetHeaderButtons()
        {
            // Text and icon count as set when non-null and non-empty, so whitespace counts as set.
            // With ShowLeftButton true: icon only sets ShowLeftIconButton, text only sets
            // ShowLeftTextButton, both set ShowLeftTextAndIconButton, and neither leaves all three
            // false. With ShowLeftButton false, all three are false whatever the text and icon.
            bool leftText = !string.IsNullOrEmpty(LeftButtonText);
            bool leftIcon = !string.IsNullOrEmpty(LeftButtonIcon);
            ShowLeftIconButton = ShowLeftButton && leftIcon && !leftText;
            ShowLeftTextButton = ShowLeftButton && leftText && !leftIcon;
            ShowLeftTextAndIconButton = ShowLeftButton && leftText && leftIcon;

            // The right side follows the same table, gated by ShowRightButton, which defaults to
            // false.
            bool rightText = !string.IsNullOrEmpty(RightButtonText);
            bool rightIcon = !string.IsNullOrEmpty(RightButtonIcon);
            ShowRightIconButton = ShowRightButton && rightIcon && !rightText;
            ShowRightTextButton = ShowRightButton && rightText && !rightIcon;
            ShowRightTextAndIconButton = ShowRightButton && rightText && rightIcon;
        }
        #endregion
    }
}
