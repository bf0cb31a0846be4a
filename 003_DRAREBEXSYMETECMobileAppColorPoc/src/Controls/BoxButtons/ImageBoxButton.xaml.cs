/*
 * Provides a box button that shows a label and an optional image. Its text, image source and image
 * visibility are bindable properties, which the constructor binds to the label and image defined
 * in the XAML. Changing ShowImage also makes the label span one grid column when the image is
 * shown, or two when it is hidden.
 */
using Primer.Xamarin.Components;

using Xamarin.Forms;
using Xamarin.Forms.PancakeView;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.BoxButtons
{
    public partial class ImageBoxButton : BoxButton
    {
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(ImageBoxButton), string.Empty);

        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create(nameof(ImageSource), typeof(string), typeof(ImageBoxButton), string.Empty);

        /// <summary>
        /// The default is true, and the change callback does not run for a default value, so the
        /// label keeps its XAML column span until ShowImage is first changed.
        /// </summary>
        public static readonly BindableProperty ShowImageProperty =
            BindableProperty.Create(nameof(ShowImage), typeof(bool), typeof(ImageBoxButton), true, propertyChanged: OnShowImageChanged);

        public ImageBoxButton()
        {
            // Must run before the bindings, because it creates the text and image elements that
            // they target.
            InitializeComponent();

            text.SetBinding(Label.TextProperty, new Binding("Text", source: this));
            image.SetBinding(Image.SourceProperty, new Binding("ImageSource", source: this));
            image.SetBinding(Image.IsVisibleProperty, new Binding("ShowImage", source: this));
        }

        public string Text
        {
            get => (string)this.GetValue(TextProperty);
            set => this.SetValue(TextProperty, value);
        }

        public string ImageSource
        {
            get => (string)this.GetValue(ImageSourceProperty);
            set => this.SetValue(ImageSourceProperty, value);
        }

        public bool ShowImage
        {
            get => (bool)this.GetValue(ShowImageProperty);
            set => this.SetValue(ShowImageProperty, value);
        }

        private static void OnShowImageChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ImageBoxButton button && newValue != null)
            {
                if ((bool)newValue)
                {
                    Grid.SetColumnSpan(button.text, 1);
                }
                else
                {
                    // With the image hidden, the label takes over the image's column and is
                    // centred across both.
                    Grid.SetColumnSpan(button.text, 2);
                    button.text.HorizontalTextAlignment = TextAlignment.Center;
                }
            }
        }
    }
}
