/*
 * A tappable button built on a PancakeView container. Its bindable properties hold the caption,
 * icon, command and look, and each property's change callback restyles the container and its text
 * and icon labels in place. The constructor binds the labels' text to Text and IconName and wires
 * one tap gesture that runs the bound Command and raises Tapped. The Variant, Size, Style,
 * IsEnabled and Inverted callbacks write overlapping settings such as colors, padding, size
 * requests and corner radius. Several of them read the current value of the others, so the final
 * look depends on the order in which the properties are set. Colors, styles and metrics come from
 * StyleHelper lookups keyed by the shared style constants.
 */
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.PancakeView;
using Primer.Xamarin.Components.ButtonEnums;
using Size = Primer.Xamarin.Components.ButtonEnums.Size;
using Style = Primer.Xamarin.Components.ButtonEnums.Style;
using Primer.Xamarin.Helpers;
using static Primer.Xamarin.Constants.StyleConstants;

namespace Primer.Xamarin.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Button : PancakeView
    {
        #region Properties
        /// <summary>
        /// Every property here binds TwoWay by default. Xamarin.Forms calls a propertyChanged
        /// callback only when the stored value changes, so a property left at its default never
        /// runs its callback.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(Button), string.Empty, BindingMode.TwoWay, propertyChanged: OnTextChange);
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public static readonly BindableProperty IconNameProperty = BindableProperty.Create(nameof(IconName), typeof(string), typeof(Button), string.Empty, BindingMode.TwoWay, propertyChanged: OnIconNameChange);
        public string IconName
        {
            get => (string)GetValue(IconNameProperty);
            set => SetValue(IconNameProperty, value);
        }
        /// <summary>
        /// Overrides the icon color that the variant would set. SetVariant reapplies it at its end,
        /// so an explicit color survives a change of variant.
        /// </summary>
        public static readonly BindableProperty IconTextColorProperty = BindableProperty.Create(nameof(IconTextColor), typeof(Color), typeof(Button), null, BindingMode.TwoWay, propertyChanged: OnIconTextColorChange);
        public Color IconTextColor
        {
            get => (Color)GetValue(IconTextColorProperty);
            set => SetValue(IconTextColorProperty, value);
        }

        /// <summary>
        /// The button itself never reads this. The constructor binds it onto the tap gesture, which
        /// runs it with CommandParameter on each tap.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(Command), typeof(Button), null, BindingMode.TwoWay);
        public Command Command
        {
            get => (Command)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(Button), null, BindingMode.TwoWay);
        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        /// <summary>
        /// Changing it runs SetVariant, which for Action also sets size requests from the current
        /// Size. The type converter lets XAML give the value as text.
        /// </summary>
        public static readonly BindableProperty VariantProperty = BindableProperty.Create(nameof(Variant), typeof(Variant), typeof(Button), Variant.Default, BindingMode.TwoWay, propertyChanged: OnVariantChange);
        [TypeConverter(typeof(Converters.ButtonVariantTypeConverter))]
        public Variant Variant
        {
            get => (Variant)GetValue(VariantProperty);
            set => SetValue(VariantProperty, value);
        }

        public static readonly BindableProperty SizeProperty = BindableProperty.Create(nameof(Size), typeof(Size), typeof(Button), Size.Default, BindingMode.TwoWay, propertyChanged: OnSizeChange);
        public Size Size
        {
            get => (Size)GetValue(SizeProperty);
            set => SetValue(SizeProperty, value);
        }

        public static readonly BindableProperty IconPositionProperty = BindableProperty.Create(nameof(IconPosition), typeof(IconPosition), typeof(Button), IconPosition.Before, BindingMode.TwoWay, propertyChanged: OnIconPositionChange);
        public IconPosition IconPosition
        {
            get => (IconPosition)GetValue(IconPositionProperty);
            set => SetValue(IconPositionProperty, value);
        }

        /// <summary>
        /// Declared on this class, so it hides the inherited member of the same name. Its callback
        /// drives the inner button element's IsEnabled and the colors.
        /// </summary>
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(Button), true, BindingMode.TwoWay, propertyChanged: OnEnabledChange);
        public bool IsEnabled
        {
            get => (bool)GetValue(IsEnabledProperty);
            set => SetValue(IsEnabledProperty, value);
        }

        /// <summary>
        /// Only a change to true restyles anything; see OnInvertedChange.
        /// </summary>
        public static readonly BindableProperty InvertedProperty = BindableProperty.Create(nameof(Inverted), typeof(bool), typeof(Button), false, BindingMode.TwoWay, propertyChanged: OnInvertedChange);
        public bool Inverted
        {
            get => (bool)GetValue(InvertedProperty);
            set => SetValue(InvertedProperty, value);
        }

        /// <summary>
        /// The default is TextOnly, so only a change away from it, such as IconOnly, reaches
        /// OnStyleChange.
        /// </summary>
        public static readonly BindableProperty StyleProperty = BindableProperty.Create(nameof(Style), typeof(Style), typeof(Button), Style.TextOnly, BindingMode.TwoWay, propertyChanged: OnStyleChange);
        public Style Style
        {
            get => (Style)GetValue(StyleProperty);
            set => SetValue(StyleProperty, value);
        }
        #endregion

        public Button()
        {
            // Must run first because it creates the named text, icon, button and stackLayout
            // elements used below and by every callback.
            InitializeComponent();
            text.SetBinding(Label.TextProperty, new Binding("Text", source: this));
            icon.SetBinding(Label.TextProperty, new Binding("IconName", source: this));
            // One recognizer covers the whole container. It runs the bound Command with
            // CommandParameter and also raises Tapped, so a consumer using both gets both on each
            // tap.
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Command", source: this));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("CommandParameter", source: this));
            tapGesture.Tapped += TapGesture_Tapped;
            GestureRecognizers.Add(tapGesture);
        }

        #region Events
        public event EventHandler<EventArgs> Tapped;
        /// <summary>
        /// The sender passed on to Tapped handlers is the TapGestureRecognizer, not this Button.
        /// </summary>
        private void TapGesture_Tapped(object sender, EventArgs e)
        {
            Tapped?.Invoke(sender, e);
        }

        /// <summary>
        /// Hides the text label when Text becomes null or empty, so a button with only an icon
        /// shows just the icon label.
        /// </summary>
        private static void OnTextChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Button button)
            {
                if (!string.IsNullOrEmpty(newValue as string))
                {
                    button.text.IsVisible = true;
                }
                else
                {
                    button.text.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Shows the icon label only while IconName is non-empty, mirroring OnTextChange.
        /// </summary>
        private static void OnIconNameChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Button button)
            {
                if (!string.IsNullOrEmpty(newValue as string))
                {
                    button.icon.IsVisible = true;
                }
                else
                {
                    button.icon.IsVisible = false;
                }
            }
        }
        /// <summary>
        /// A non-null value is applied straight to the icon. Otherwise SetVariant repaints both
        /// labels with the variant's colors, dropping the override.
        /// </summary>
        private static void OnIconTextColorChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Button button)
            {
                if (newValue != null)
                {
                    button.SetIconTextColor((Color)newValue);
                }
                else
                {
                    button.SetVariant(button.Variant);
                }
            }
        }

        private void SetIconTextColor(Color color)
        {
            icon.TextColor = color;
        }

        /// <summary>
        /// Enum.TryParse on the value's string form yields the Variant again. When parsing fails,
        /// nothing changes.
        /// </summary>
        private static void OnVariantChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Button button && newValue != null && Enum.TryParse(newValue.ToString(), out Variant value))
            {
                button.SetVariant(value);
            }
        }

        /// <summary>
        /// Each case sets only the properties it lists, and anything a case leaves out keeps the
        /// value an earlier call gave it. For example, switching from Action to Primary keeps the
        /// Action corner radius and 2,0,0,0 padding, because Primary assigns neither.
        /// </summary>
        private void SetVariant(Variant variant)
        {
            switch (variant)
            {
                case Variant.Bare:
                    BackgroundColor = Color.Transparent;
                    text.TextColor = StyleHelper.TryGetColor(PmrColorButtonDefaultText);
                    icon.TextColor = StyleHelper.TryGetColor(PmrColorButtonDefaultText);
                    Border = new Border { Color = Color.Transparent, Thickness = 0 };
                    Padding = new Thickness(0, 0, 0, 0);
                    CornerRadius = new CornerRadius(0);
                    break;
                case Variant.Primary:
                    BackgroundColor = StyleHelper.TryGetColor(PmrColorButtonPrimary);
                    text.TextColor = StyleHelper.TryGetColor(PmrColorButtonPrimaryText);
                    icon.TextColor = StyleHelper.TryGetColor(PmrColorButtonPrimaryText);
                    Border = new Border { Color = Color.Transparent, Thickness = 0 };
                    break;
                case Variant.PrimaryInverse:
                    BackgroundColor = StyleHelper.TryGetColor(PmrColorButtonPrimaryInverted);
                    text.TextColor = StyleHelper.TryGetColor(PmrColorButtonPrimaryTextInverted);
                    icon.TextColor = StyleHelper.TryGetColor(PmrColorButtonPrimaryTextInverted);
                    Border = new Border { Color = StyleHelper.TryGetColor(PmrColorButtonPrimaryInverted), Thickness = 1 };
                    break;
                case Variant.Action:
                    BackgroundColor = StyleHelper.TryGetColor(PmrColorNeutralWhite);
                    text.TextColor = StyleHelper.TryGetColor(PmrColorButtonDefaultText);
                    icon.TextColor = StyleHelper.TryGetColor(PmrColorButtonDefaultText);
                    Border = new Border { Color = Color.Transparent, Thickness = 0 };
                    Sides = StyleHelper.TryGetValue<int>(PmrSidesButtonAction);
                    CornerRadius = StyleHelper.TryGetValue<CornerRadius>(PmrCornerRadiusButtonAction);
                    Padding = new Thickness(2, 0, 0, 0);
                    icon.Style = StyleHelper.TryGetStyle(ExtraSmallFlatIconLabel);
                    icon.TranslationY = 0;
                    text.TranslationY = 2;
                    // Action squares the button from the Size in effect at this moment: Small
                    // gives 30 by 30, and anything else gives 42 by 42. If Size is set later,
                    // OnSizeChange applies the same 30 by 30 for Small.
                    if (Size == Size.Small)
                    {
                        HeightRequest = 30;
                        WidthRequest = 30;
                    }
                    else
                    {
                        HeightRequest = 42;
                        WidthRequest = 42;
                    }
                    break;
                // Variant.Default and any variant without its own case land here.
                default:
                    BackgroundColor = StyleHelper.TryGetColor(PmrColorBackgroundElement);
                    text.TextColor = StyleHelper.TryGetColor(PmrColorButtonDefaultText);
                    icon.TextColor = StyleHelper.TryGetColor(PmrColorButtonDefaultText);
                    CornerRadius = StyleHelper.TryGetValue<CornerRadius>(PmrCornerRadiusButton);
                    Border = new Border { Color = StyleHelper.TryGetColor(PmrColorButtonDefault), Thickness = 1 };
                    break;
            }
            // Runs after every case so that an explicit IconTextColor wins over the variant's icon
            // color. IsDefault tells an unset color from a set one.
            if (!IconTextColor.IsDefault)
            {
                SetIconTextColor(IconTextColor);
            }
        }

        /// <summary>
        /// Applies type styles, padding and dimensions for the new size, reading Style and Variant
        /// as they are at this moment.
        /// </summary>
        private static void OnSizeChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Button button && newValue != null && Enum.TryParse(newValue.ToString(), out Size value))
            {
                switch (value)
                {
                    case Size.Default:
                        button.icon.Style = StyleHelper.TryGetStyle(ExtraSmallFlatIconLabel);
                        button.text.Style = StyleHelper.TryGetStyle(PmrTypeButtonText);
                        // A default-size button with only an icon becomes a 42 by 42 square with
                        // no padding, matching OnStyleChange. Setting Size and Style in either
                        // order therefore ends the same.
                        if (button.Style == Style.IconOnly)
                        {
                            button.Sides = StyleHelper.TryGetValue<int>(PmrSidesButtonIconOnly);
                            button.Padding = new Thickness(0);
                            button.WidthRequest = 42;
                            button.HeightRequest = 42;
                        }
                        else
                        {
                            button.Padding = new Thickness(15, 10, 15, 10);
                        }
                        button.HorizontalOptions = LayoutOptions.Center;
                        break;

                    case Size.Small:
                        // The Variant checks in this case rely on Variant having been set earlier.
                        // Action keeps the corner radius SetVariant gave it.
                        if (button.Variant != Variant.Action)
                        {
                            button.CornerRadius = StyleHelper.TryGetValue<CornerRadius>(PmrCornerRadiusButtonSmall);
                        }
                        button.icon.Style = StyleHelper.TryGetStyle(ExtraSmallFlatIconLabel);
                        // Small icons get a fixed font size of 20 on top of the shared icon style.
                        button.icon.FontSize = 20;
                        button.text.Style = StyleHelper.TryGetStyle(PmrTypeButtonTextSmall);
                        if (button.Style == Style.IconOnly)
                        {
                            button.Sides = StyleHelper.TryGetValue<int>(PmrSidesButtonIconOnly);
                            button.Padding = new Thickness(0);
                            button.WidthRequest = 30;
                            button.HeightRequest = 30;
                        }
                        else
                        {
                            button.Padding = new Thickness(15, 6, 15, 6);
                        }
                        // These checks run after the padding above and override it. Action ends
                        // with 2,0,0,0 padding in a 30 by 30 square, and Bare ends with zero
                        // padding; for example, a Small Bare text button gets 0 instead of 15,6.
                        if (button.Variant == Variant.Action)
                        {
                            button.Padding = new Thickness(2, 0, 0, 0);
                            button.HeightRequest = 30;
                            button.WidthRequest = 30;
                        }
                        else if (button.Variant == Variant.Bare)
                        {
                            button.Padding = new Thickness(0);
                        }
                        break;

                    case Size.FullWidth:
                        // FullWidth only stretches the button. Type styles, padding and size
                        // requests stay as earlier settings left them.
                        button.HorizontalOptions = LayoutOptions.FillAndExpand;
                        break;
                }
            }
        }

        /// <summary>
        /// Reorders by position and expects the icon label at index 0 and the text label at index 1
        /// of stackLayout. Only After acts, and a change back to Before leaves the order as it is.
        /// </summary>
        private static void OnIconPositionChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Button button && newValue != null && Enum.TryParse(newValue.ToString(), out IconPosition value))
            {
                if (value == IconPosition.After)
                {
                    var iconLabel = button.stackLayout.Children[0];
                    var textLabel = button.stackLayout.Children[1];
                    // Removing index 1 before index 0 keeps each index valid. Removing index 0
                    // first would shift the text label down to index 0.
                    button.stackLayout.Children.RemoveAt(1);
                    button.stackLayout.Children.RemoveAt(0);
                    button.stackLayout.Children.Add(textLabel);
                    button.stackLayout.Children.Add(iconLabel);
                }
            }
        }

        /// <summary>
        /// Enabling rebuilds the look through SetVariant and then reapplies inversion, because the
        /// disabled branch overwrote the colors. The inner button element's IsEnabled follows the
        /// new value in both branches.
        /// </summary>
        private static void OnEnabledChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Button button && newValue != null)
            {
                if ((bool)newValue)
                {
                    button.button.IsEnabled = true;
                    button.SetVariant(button.Variant);
                    if (button.Inverted)
                    {
                        // Called directly with true, because Inverted itself has not changed and
                        // its own callback would not run.
                        OnInvertedChange(button, false, true);
                    }
                }
                else
                {
                    // Disabling greys both labels for every variant. Only Primary also drops its
                    // border and swaps its background, using the inverted disabled background when
                    // Inverted is true.
                    button.button.IsEnabled = false;
                    button.text.TextColor = StyleHelper.TryGetColor(PmrColorDisabledText);
                    button.icon.TextColor = StyleHelper.TryGetColor(PmrColorDisabledText);
                    if (button.Variant == Variant.Primary)
                    {
                        button.Border = new Border { Color = Color.Transparent, Thickness = 0 };
                        if (button.Inverted)
                        {
                            button.BackgroundColor = StyleHelper.TryGetColor(PmrColorDisabledBackgroundInverted);
                        }
                        else
                        {
                            button.BackgroundColor = StyleHelper.TryGetColor(PmrColorDisabledBackground);
                        }
                    }
                }
            }
        }

        private static void OnInvertedChange(BindableObject bindable, object oldValue, object newValue)
        {
            // Only a change to true does anything, so setting Inverted back to false restyles
            // nothing here. Variants without a case, such as PrimaryInverse, are left as they are.
            if (bindable is Button button && newValue != null && (bool)newValue)
            {
                // GetType equality matches exactly Label, so a child of a Label subclass is not
                // recolored. The query is lazy and is re-evaluated by each foreach below.
                var labels = button.stackLayout.Children.Where(x => x.GetType() == typeof(Label));
                switch (button.Variant)
                {
                    case Variant.Default:
                        button.BackgroundColor = StyleHelper.TryGetColor(PmrColorButtonDefaultInverted);
                        button.Border = new Border { Color = StyleHelper.TryGetColor(PmrColorButtonDefaultInverted), Thickness = 1 };
                        foreach (Label label in labels)
                        {
                            label.TextColor = StyleHelper.TryGetColor(PmrColorButtonDefaultTextInverted);
                        }
                        break;
                    case Variant.Bare:
                        foreach (Label label in labels)
                        {
                            label.TextColor = StyleHelper.TryGetColor(PmrColorButtonDefaultTextInverted);
                        }
                        break;
                    case Variant.Primary:
                        button.BackgroundColor = StyleHelper.TryGetColor(PmrColorButtonPrimaryInverted);
                        button.Border = new Border { Color = StyleHelper.TryGetColor(PmrColorButtonPrimaryInverted), Thickness = 1 };
                        foreach (Label label in labels)
                        {
                            label.TextColor = StyleHelper.TryGetColor(PmrColorButtonPrimaryTextInverted);
                        }
                        break;
                    // Action takes the primary colors and recolors only the two named labels,
                    // keeping its existing border.
                    case Variant.Action:
                        button.BackgroundColor = StyleHelper.TryGetColor(PmrColorButtonPrimary);
                        button.icon.TextColor = StyleHelper.TryGetColor(PmrColorButtonPrimaryText);
                        button.text.TextColor = StyleHelper.TryGetColor(PmrColorButtonPrimaryText);
                        break;
                }

            }
        }

        /// <summary>
        /// Only IconOnly changes anything. For a FullWidth size it sets Sides but keeps the current
        /// padding and size requests, and setting Style back to TextOnly does not undo the square
        /// dimensions.
        /// </summary>
        private static void OnStyleChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Button button && newValue != null && Enum.TryParse(newValue.ToString(), out Style value))
            {
                if (value == Style.IconOnly)
                {
                    button.Sides = StyleHelper.TryGetValue<int>(PmrSidesButtonIconOnly);
                    if (button.Size == Size.Default)
                    {
                        button.Padding = new Thickness(0);
                        button.HeightRequest = 42;
                        button.WidthRequest = 42;
                    }
                    else if (button.Size == Size.Small)
                    {
                        button.Padding = new Thickness(0);
                        button.HeightRequest = 30;
                        button.WidthRequest = 30;
                    }
                }
            }
        }
        #endregion
    }
}
