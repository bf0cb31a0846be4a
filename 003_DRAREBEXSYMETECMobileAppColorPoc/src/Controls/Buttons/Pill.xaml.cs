/*
 * A pill-shaped button view whose look and command are set through bindable properties. Each
 * property's static change callback copies the new value onto a named child built from the XAML:
 * FrameText, Frame, ContentView or ContentCommand. Every setter skips SetValue when the value
 * equals the current one, and every callback ignores a bindable that is not a Pill. A property
 * left at its default never runs its callback, so the child keeps whatever the XAML gave it. The
 * callbacks dereference the named children, which are created by InitializeComponent in the
 * constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Buttons
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Pill : ContentView
    {

        /// <summary>
        /// Text goes to the FrameText child. The empty-string default does not run the callback, so
        /// FrameText starts with its XAML text.
        /// </summary>
        public static BindableProperty TextProperty =
           BindableProperty.Create("Text", typeof(string), typeof(ContentView), string.Empty, BindingMode.OneWay, null, HandleTextPropertyChanged);

        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set
            {
                // Equal values skip SetValue, so no change callback runs and the child is not
                // rewritten.
                if (value != Text)
                {
                    SetValue(TextProperty, value);
                }
            }
        }

        static void HandleTextPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var customButton = bindable as Pill;
            if (customButton != null)
            {
                // The 'as' cast turns a non-string value into null on the label rather than
                // throwing.
                customButton.FrameText.Text = newValue as string;
            }
        }

        public static BindableProperty BackgroundColorProperty =
           BindableProperty.Create("BackgroundColor", typeof(Color), typeof(ContentView), Color.Transparent, BindingMode.OneWay, null, HandleBackgroundColorPropertyChanged);

        /// <summary>
        /// 'new' hides the inherited BackgroundColor, so the color goes to Frame and not to the
        /// Pill itself. Code that sets BackgroundColor through a VisualElement or ContentView
        /// reference reaches the hidden property instead.
        /// </summary>
        public new Color BackgroundColor
        {
            get { return (Color)GetValue(BackgroundColorProperty); }
            set
            {
                if (value != BackgroundColor)
                {
                    SetValue(BackgroundColorProperty, value);
                }
            }
        }

        static void HandleBackgroundColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var customButton = bindable as Pill;
            if (customButton != null)
            {
                // Direct cast, so the bound value must already be a Color.
                customButton.Frame.BackgroundColor = (Color)newValue;
            }
        }

        /// <summary>
        /// The value is taken as a number here and applied as Frame's corner radius in the
        /// callback.
        /// </summary>
        public static BindableProperty CornerRadiusProperty =
           BindableProperty.Create("CornerRadius", typeof(float), typeof(ContentView), null, BindingMode.OneWay, null, HandleCornerRadiusPropertyChanged);

        public float CornerRadius
        {
            get { return (float)GetValue(CornerRadiusProperty); }
            set
            {
                if (value != CornerRadius)
                {
                    SetValue(CornerRadiusProperty, value);
                }
            }
        }

        static void HandleCornerRadiusPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var customButton = bindable as Pill;
            if (customButton != null)
            {
                // The value is parsed from its string form. For example, 20f becomes "20" and then
                // 20. If parsing fails, newFloat stays 0 and the frame's corners become square.
                float.TryParse(newValue.ToString(), out float newFloat);
                customButton.Frame.CornerRadius = newFloat;
            }
        }

        /// <summary>
        /// The font family is applied only to FrameText, through its own callback.
        /// </summary>
        public static BindableProperty FontFamilyProperty =
           BindableProperty.Create("FontFamily", typeof(string), typeof(ContentView), null, BindingMode.OneWay, null, HandleFontFamilyPropertyChanged);

        /// <summary>
        /// 'new' hides an inherited FontFamily member, so only a Pill-typed reference reaches this
        /// property.
        /// </summary>
        public new string FontFamily
        {
            get { return (string)GetValue(FontFamilyProperty); }
            set
            {
                if (value != FontFamily)
                {
                    SetValue(FontFamilyProperty, value);
                }
            }
        }
        static void HandleFontFamilyPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var customButton = bindable as Pill;
            if (customButton != null)
            {
                customButton.FrameText.FontFamily = newValue.ToString();
            }
        }


        public static BindableProperty BorderColorProperty =
           BindableProperty.Create("BorderColor", typeof(Color), typeof(ContentView), Color.Transparent, BindingMode.OneWay, null, HandleBorderColorPropertyChanged);

        public Color BorderColor
        {
            get { return (Color)GetValue(BorderColorProperty); }
            set
            {
                if (value != BorderColor)
                {
                    SetValue(BorderColorProperty, value);
                }
            }
        }

        /// <summary>
        /// Border color goes to Frame, unlike BorderWidth, which goes to a different child.
        /// </summary>
        static void HandleBorderColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var customButton = bindable as Pill;
            if (customButton != null)
            {
                customButton.Frame.BorderColor = (Color)newValue;
            }
        }

        /// <summary>
        /// This width is not applied to Frame. Its callback sets the padding of the ContentView
        /// child instead.
        /// </summary>
        public static BindableProperty BorderWidthProperty =
           BindableProperty.Create("BorderWidth", typeof(float), typeof(ContentView), null, BindingMode.OneWay, null, HandleBorderWidthPropertyChanged);

        public float BorderWidth
        {
            get { return (float)GetValue(BorderWidthProperty); }
            set
            {
                if (value != BorderWidth)
                {
                    SetValue(BorderWidthProperty, value);
                }
            }
        }

        static void HandleBorderWidthPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var customButton = bindable as Pill;
            if (customButton != null)
            {
                // The same string round-trip as CornerRadius, with 0 when parsing fails.
                float.TryParse(newValue.ToString(), out float newFloat);
                // The float widens to double and converts implicitly to a uniform Thickness. For
                // example, 2 gives ContentView a padding of 2 on all four sides.
                customButton.ContentView.Padding = newFloat;
            }
        }
        /// <summary>
        /// Color.Default as the default leaves FrameText's platform color in place until a color is
        /// set.
        /// </summary>
        public static BindableProperty TextColorProperty =
           BindableProperty.Create("TextColor", typeof(Color), typeof(ContentView), Color.Default, BindingMode.OneWay, null, HandleTextColorPropertyChanged);

        public Color TextColor
        {
            get { return (Color)GetValue(TextColorProperty); }
            set
            {
                if (value != TextColor)
                {
                    SetValue(TextColorProperty, value);
                }
            }
        }

        static void HandleTextColorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var customButton = bindable as Pill;
            if (customButton != null)
            {
                customButton.FrameText.TextColor = (Color)newValue;
            }
        }
        /// <summary>
        /// The command is stored here and forwarded to the ContentCommand child, which runs it.
        /// </summary>
        public static BindableProperty ButtonCommandProperty =
           BindableProperty.Create("ButtonCommand", typeof(Command), typeof(ContentView), null, BindingMode.OneWay, null, HandleButtonCommandPropertyChanged);

        public Command ButtonCommand
        {
            get { return (Command)GetValue(ButtonCommandProperty); }
            set
            {
                if (value != ButtonCommand)
                {
                    SetValue(ButtonCommandProperty, value);
                }
            }
        }

        static void HandleButtonCommandPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var customButton = bindable as Pill;
            if (customButton != null)
            {
                // A direct cast, so the bound object must be a Command (or null to clear it).
                customButton.ContentCommand.Command = (Command)newValue;
            }
        }

        /// <summary>
        /// The default is the platform's Medium named size for a Label. It is read once, when this
        /// static field is initialized.
        /// </summary>
        public static BindableProperty FontSizeProperty =
           BindableProperty.Create("FontSize", typeof(double), typeof(ContentView), Device.GetNamedSize(NamedSize.Medium, typeof(Label)), BindingMode.OneWay, null, HandleFontSizePropertyChanged);


        /// <summary>
        /// The converter lets XAML give a named size such as "Large" as well as a number.
        /// </summary>
        [TypeConverter(typeof(FontSizeConverter))]
        public double FontSize
        {
            get { return (double)GetValue(FontSizeProperty); }
            set
            {
                if (value != FontSize)
                {
                    SetValue(FontSizeProperty, value);
                }
            }
        }

        static void HandleFontSizePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var customButton = bindable as Pill;
            if (customButton != null)
            {
                // An unboxing cast, so the value must be a double. The TypeConverter handles
                // strings coming from XAML.
                customButton.FrameText.FontSize = (double)newValue;
            }
        }

        /// <summary>
        /// The default is copied from Layout's Padding default, so an unset FramePadding matches an
        /// ordinary layout's padding.
        /// </summary>
        public static BindableProperty FramePaddingProperty =
           BindableProperty.Create("FramePadding", typeof(Thickness), typeof(ContentView), Xamarin.Forms.Layout.PaddingProperty.DefaultValue, BindingMode.OneWay, null, HandleFramePaddingPropertyChanged);

        public Thickness FramePadding
        {
            get { return (Thickness)GetValue(FramePaddingProperty); }
            set
            {
                if (value != FramePadding)
                {
                    SetValue(FramePaddingProperty, value);
                }
            }
        }

        static void HandleFramePaddingPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var customButton = bindable as Pill;
            if (customButton != null)
            {
                Thickness thickness = (Thickness)newValue;
                // FramePadding sets Frame's padding. BorderWidth instead pads the ContentView
                // child.
                customButton.Frame.Padding = thickness;
            }
        }

        public Pill()
        {
            // This must run before any property callback, because the callbacks use the children
            // it creates.
            InitializeComponent();
        }
    }
}
