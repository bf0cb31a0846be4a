/*
 * Displays a heading by forwarding this control's Text to an inner element named label and styling
 * it according to a Size value. Changing Size or Text runs a static callback, and each callback
 * reapplies the style lookup. For Size7 only, each callback also uppercases the inner label's
 * text. The constructor binds the inner text to Text, and the text callback binds it again before
 * uppercasing.
 */
using System;
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using Xamarin.Forms;
using Size = Primer.Xamarin.Components.HeadingEnums.Size;

namespace Primer.Xamarin.Components
{
    public partial class Heading : Label
    {
        /// <summary>
        /// The callback runs only when Size changes. A heading left at the default Size1 never
        /// triggers it, so no heading style is assigned until Size is set to another value.
        /// </summary>
        public static readonly BindableProperty SizeProperty =
            BindableProperty.Create(nameof(Size), typeof(Size), typeof(Heading), Size.Size1, BindingMode.OneWay, null, OnSizeChange, null, null);

        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(Heading), string.Empty, BindingMode.TwoWay, null, OnTextChange, null, null);

        [TypeConverter(typeof(Converters.HeadingSizeTypeConverter))]
        public Size Size
        {
            get => (Size)GetValue(SizeProperty);
            set => SetValue(SizeProperty, value);
        }

        /// <summary>
        /// This hides Label.Text. Code that holds a Heading through a Label reference sets the base
        /// property, not this one.
        /// </summary>
        public new string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public Heading()
        {
            InitializeComponent();

            this.label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
        }

        static void OnSizeChange(BindableObject bindable, object oldValue, object newValue)
        {
            // The new value is turned back into Size through its string form. For example, Size3
            // gives "Size3", which parses to Size3. A value that fails to parse leaves both the
            // style and the text unchanged.
            if (!(bindable is Heading heading) || newValue == null || !Enum.TryParse(newValue.ToString(), out Size sizeParsed))
            {
                return;
            }

            heading.SetLabelSize(sizeParsed);
            heading.SetLabelText();
        }

        static void OnTextChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (!(bindable is Heading heading) || newValue == null)
            {
                return;
            }

            // The binding is restored first so the label shows the new text, which is then
            // uppercased before the style is reapplied; the style is set again on every text change.
            heading.label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: heading));
            heading.SetLabelText();
            heading.SetLabelSize(heading.Size);
        }

        void SetLabelSize(Size size)
        {
            // A value outside Size1 to Size7 matches no case and keeps the previous style.
            switch (size)
            {
                case Size.Size1:
                    label.Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeHeading1);
                    break;
                case Size.Size2:
                    label.Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeHeading2);
                    break;
                case Size.Size3:
                    label.Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeHeading3);
                    break;
                case Size.Size4:
                    label.Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeHeading4);
                    break;
                case Size.Size5:
                    label.Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeHeading5);
                    break;
                case Size.Size6:
                    label.Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeHeading6);
                    break;
                case Size.Size7:
                    label.Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeHeading7);
                    break;
            }
        }

        void SetLabelText()
        {
            // Changing from Size7 to another size does not restore the lowercase text. The label
            // shows the bound text again only after Text changes and the binding is set again.
            if (Size == Size.Size7)
            {
                SetLabelTextUpper();
            }
        }

        void SetLabelTextUpper()
        {
            // This reads the inner label's current text rather than Text, so it uppercases
            // whatever the binding last delivered.
            var text = label.Text;
            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            label.Text = text.ToUpper();
        }
    }
}
