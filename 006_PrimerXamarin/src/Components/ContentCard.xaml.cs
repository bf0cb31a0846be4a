using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Primer.Xamarin.Components.ColorSwatchEnums;
using Primer.Xamarin.Components.ContentCardEnums;
using Primer.Xamarin.Components.HeadingEnums;

namespace Primer.Xamarin.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]

    public partial class ContentCard : global::Xamarin.Forms.PancakeView.PancakeView, Interfaces.ICard
    {
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(Command), typeof(ContentCard));

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ContentCard));

        public static readonly BindableProperty IsSelectableProperty =
            BindableProperty.Create(nameof(IsSelectable), typeof(bool), typeof(ContentCard), false);

        /// <summary>
        /// Defaults to true, and the constructor attaches the recognizer to match that default.
        /// </summary>
        public static readonly BindableProperty HasGesturesProperty =
            BindableProperty.Create(nameof(HasGestures), typeof(bool), typeof(ContentCard), true, propertyChanged: HandleHasGesturesPropertyChanged);

        /// <summary>
        /// TwoWay, so a selection made by tapping flows back to the bound source.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(ContentCard), false, BindingMode.TwoWay, propertyChanged: HandleIsSelectedPropertyChanged);

        public static readonly BindableProperty HeadingTextProperty =
            BindableProperty.Create(nameof(HeadingText), typeof(string), typeof(ContentCard), string.Empty);

        public static readonly BindableProperty BodyTextProperty =
            BindableProperty.Create(nameof(BodyText), typeof(string), typeof(ContentCard), string.Empty);

        public static readonly BindableProperty ShowBodyTextProperty =
            BindableProperty.Create(nameof(ShowBodyText), typeof(bool), typeof(ContentCard), true);

        /// <summary>
        /// An empty string is the default. While ShowImage stays false the image is hidden whatever
        /// the source.
        /// </summary>
        public static readonly BindableProperty ImageSourceProperty =
            BindableProperty.Create(nameof(ImageSource), typeof(string), typeof(ContentCard), "");

        /// <summary>
        /// Hidden by default. It also controls whether the selection overlay can appear.
        /// </summary>
        public static readonly BindableProperty ShowImageProperty =
            BindableProperty.Create(nameof(ShowImage), typeof(bool), typeof(ContentCard), false);

        /// <summary>
        /// The default colour is looked up once, when the type is first initialised, not for each
        /// card.
        /// </summary>
        public static readonly BindableProperty ImageBackgroundColorProperty =
            BindableProperty.Create(nameof(ImageBackgroundColor), typeof(Color), typeof(ContentCard), StyleHelper.TryGetColor(StyleConstants.PmrColorNeutralWhite));

        /// <summary>
        /// Declared as a non-generic IEnumerable, but the handler and getter cast it to
        /// IEnumerable&lt;Color&gt;. A collection of any other element type will fail there.
        /// </summary>
        public static readonly BindableProperty PreviewColorsProperty =
            BindableProperty.Create(nameof(PreviewColors), typeof(System.Collections.IEnumerable), typeof(ContentCard), propertyChanged: HandlePreviewColorsPropertyChanged);

        public static readonly BindableProperty ShowPreviewColorsProperty =
            BindableProperty.Create(nameof(ShowPreviewColors), typeof(bool), typeof(ContentCard), false);

        public static readonly BindableProperty SizeProperty =
            BindableProperty.Create(nameof(Size), typeof(ContentCardEnums.Size), typeof(ContentCard), ContentCardEnums.Size.Default, propertyChanged: HandleSizePropertyChanged);

        public static readonly BindableProperty ThumbnailColorsProperty =
            BindableProperty.Create(nameof(ThumbnailColors), typeof(System.Collections.IEnumerable), typeof(ContentCard), propertyChanged: HandleThumbnailColorsPropertyChanged);

        public static readonly BindableProperty ShowColorThumbnailProperty =
            BindableProperty.Create(nameof(ShowColorThumbnail), typeof(bool), typeof(ContentCard), false);

        /// <summary>
        /// Created once per card and kept, so HasGestures can remove it and add it back.
        /// </summary>
        TapGestureRecognizer _TapGestureRecognizer;

        /// <summary>
        /// Gets or sets the command to invoke when the card is tapped. This is a bindable property.
        /// </summary>
        /// <value>The command.</value>
        public Command Command
        {
            get { return (Command)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        /// <summary>
        /// Gets or sets the parameter to pass to the Command property. This is a bindable property.
        /// </summary>
        /// <value>The command parameter.</value>
        public object CommandParameter
        {
            get { return GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        /// <summary>
        /// Gets or sets if the card will allow the user to select it. This is a bindable property.
        /// </summary>
        /// <value>The IsSelectable status.</value>
        public bool IsSelectable
        {
            get { return (bool)GetValue(IsSelectableProperty); }
            set { SetValue(IsSelectableProperty, value); }
        }

        /// <summary>
        /// Gets or sets if the card will allow allow user interaction. This is a bindable property.
        /// </summary>
        /// <value>The HasGestures status.</value>
        public bool HasGestures
        {
            get { return (bool)GetValue(HasGesturesProperty); }
            set { SetValue(HasGesturesProperty, value); }
        }

        /// <summary>
        /// Gets or sets if the card is selected. This is a bindable property.
        /// </summary>
        /// <value>The IsSelected status.</value>
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Gets or sets the heading text. This is a bindable property.
        /// </summary>
        /// <value>The heading text.</value>
        public string HeadingText
        {
            get { return (string)GetValue(HeadingTextProperty); }
            set { SetValue(HeadingTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the body text. This is a bindable property.
        /// </summary>
        /// <value>The body text.</value>
        public string BodyText
        {
            get { return (string)GetValue(BodyTextProperty); }
            set { SetValue(BodyTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets if the BodyText should be shown. This is a bindable property.
        /// </summary>
        /// <value>The Show BodyText status.</value>
        public bool ShowBodyText
        {
            get { return (bool)GetValue(ShowBodyTextProperty); }
            set { SetValue(ShowBodyTextProperty, value); }
        }

        /// <summary>
        /// Gets or sets the image source. This is a bindable property.
        /// </summary>
        /// <value>The image source.</value>
        public string ImageSource
        {
            get { return (string)GetValue(ImageSourceProperty); }
            set { SetValue(ImageSourceProperty, value); }
        }
    
        /// <summary>
        /// Gets or sets if the image will be shown. This is a bindable property.
        /// </summary>
        /// <value>The show image status.</value>
        public bool ShowImage
        {
            get { return (bool)GetValue(ShowImageProperty); }
            set { 
                SetValue(ShowImageProperty, value);
                OnPropertyChanged(nameof(IsSelected));
            }
        }
        
        /// <summary>
        /// Gets or sets the image backround color. This is a bindable property.
        /// </summary>
        /// <value>The background color of the image.</value>
        public Color ImageBackgroundColor
        {
            get { return (Color)GetValue(ImageBackgroundColorProperty); }
            set { SetValue(ImageBackgroundColorProperty, value); }
        }

        /// <summary>
        /// Gets or sets the preview colors. This is a bindable property. Each color is shown as an equally wide column in the strip below the image.
        /// </summary>
        /// <value>The IEnumerable of colors that will show in the preview colors strip of the card.</value>
        public IEnumerable<Color> PreviewColors
        {
            get { return (IEnumerable<Color>)GetValue(PreviewColorsProperty); }
            set { SetValue(PreviewColorsProperty, value); }
        }

        /// <summary>
        /// Gets or sets if the Preview Colors are shown. This is a bindable property.
        /// </summary>
        /// <value>The status for showing the preview colors swatch.</value>
        public bool ShowPreviewColors
        {
            get { return (bool)GetValue(ShowPreviewColorsProperty); }
            set { SetValue(ShowPreviewColorsProperty, value); }
        }

        /// <summary>
        /// Gets or sets the size of the card. This is a bindable property. This value determines the size of the heading.
        /// </summary>
        /// <value>The size of the card.</value>
        public ContentCardEnums.Size Size
        {
            get { return (ContentCardEnums.Size)GetValue(SizeProperty); }
            set { SetValue(SizeProperty, value); }
        }

        /// <summary>
        /// Gets or sets the thumbnail colors. This is a bindable property.
        /// These colors are passed on to the thumbnail ColorSwatch.
        /// </summary>
        /// <value>The IEnumerable of colors that will show in the top right corner of the card. This is being rendered in a separate ColorSwatch.</value>
        public IEnumerable<Color> ThumbnailColors
        {
            get { return (IEnumerable<Color>)GetValue(ThumbnailColorsProperty); }
            set { SetValue(ThumbnailColorsProperty, value); }
        }

        /// <summary>
        /// Gets or sets if the thumbnail swatch is shown. This is a bindable property.
        /// </summary>
        /// <value>The status for showing the color thumbnail.</value>
        public bool ShowColorThumbnail
        {
            get { return (bool)GetValue(ShowColorThumbnailProperty); }
            set { SetValue(ShowColorThumbnailProperty, value); }
        }

        /// <summary>
        /// Occurs when card is tapped.
        /// </summary>
        public event EventHandler<EventArgs> Tapped;

        /// <summary>
        /// The XAML must be loaded before any bindings, because the named elements it creates are
        /// null until then.
        /// </summary>
        public ContentCard()
        {
            InitializeComponent();

            _TapGestureRecognizer = new TapGestureRecognizer();

            // Bind the tap command to this card as the source, not the BindingContext, so the
            // Command set on the card is what runs when it is tapped.
            _TapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Command", BindingMode.Default, null, null, null, this));
            // The parameter binding also uses the card as source, so it always pairs with the
            // Command above.
            _TapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("CommandParameter", BindingMode.Default, null, null, null, this));
            // The recognizer runs the bound Command on every tap, whatever the selection mode.
            // This handler only decides between toggling selection and raising Tapped.
            _TapGestureRecognizer.Tapped += TapGesture_Tapped;
            // The recognizer is added here because HasGestures defaults to true, and the changed
            // handler runs only when the value changes, not for the default. This keeps the
            // recognizer attached exactly while HasGestures is true.
            this.GestureRecognizers.Add(_TapGestureRecognizer);

            heading.SetBinding(Label.TextProperty, new Binding(nameof(HeadingText), BindingMode.Default, null, null, null, this));
            body.SetBinding(Label.TextProperty, new Binding(nameof(BodyText), BindingMode.Default, null, null, null, this));

            // Only the body can be hidden. The heading is always laid out, even when its text is
            // empty.
            body.SetBinding(IsVisibleProperty, new Binding(nameof(ShowBodyText), BindingMode.Default, null, null, null, this));

            // A string path is converted to an image source by the binding.
            image.SetBinding(Image.SourceProperty, new Binding(nameof(ImageSource), BindingMode.Default, null, null, null, this));
            image.SetBinding(IsVisibleProperty, new Binding(nameof(ShowImage), BindingMode.Default, null, null, null, this));
            image.SetBinding(BackgroundColorProperty, new Binding(nameof(ImageBackgroundColor), BindingMode.Default, null, null, null, this));

            previewColorsPancakeView.SetBinding(IsVisibleProperty, new Binding(nameof(ShowPreviewColors), BindingMode.Default, null, null, null, this));

            thumbnailSwatch.SetBinding(IsVisibleProperty, new Binding(nameof(ShowColorThumbnail), BindingMode.Default, null, null, null, this));

        }

        /// <summary>
        /// Handles the tap gesture logic and how it sets the IsSelected boolean.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void TapGesture_Tapped(object sender, EventArgs e)
        {
            // A selectable card toggles IsSelected and does not raise Tapped. Tapped is raised
            // only for cards that are not selectable.
            if (IsSelectable)
            {
                IsSelected = !IsSelected;
            } else
            {
                // The sender passed on is the gesture recognizer, not the card.
                Tapped?.Invoke(sender, e);
            }
        }

        /// <summary>
        /// Rebuilds the preview strip from scratch on each new collection, so old columns and boxes
        /// never stay beside the new ones. A null value leaves the current strip unchanged. An
        /// empty collection clears it.
        /// </summary>
        private static void HandlePreviewColorsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ContentCard card && newValue != null)
            {
                card.previewColorsLayout.RowDefinitions.Clear();
                card.previewColorsLayout.ColumnDefinitions.Clear();
                card.previewColorsLayout.Children.Clear();
                
                // The collection may be enumerated twice, once by Any and once by foreach, so a
                // one-shot sequence would produce no boxes.
                var items = (IEnumerable<Color>)newValue;
                int col = 0;
                int row = 0;
                if(items != null && items.Any())
                {
                    // There is a single row, so row stays 0 and only col advances.
                    card.previewColorsLayout.RowDefinitions.Add(new RowDefinition
                    {
                        Height = GridLength.Auto
                    });

                    foreach (var color in items)
                    {
                        // Star columns share the width equally. For example, 4 colours each take a
                        // quarter of the strip and 5 take a fifth.
                        card.previewColorsLayout.ColumnDefinitions.Add(new ColumnDefinition
                        {
                            Width = GridLength.Star
                        });
                        var box = new BoxView
                        {
                            BackgroundColor = color,
                            HeightRequest = 32
                        };
                        card.previewColorsLayout.Children.Add(box, col, row);
                        col++;
                    }
                   
                }
            }
        }

        /// <summary>
        /// Maps the card size to the heading size. Default gives Size3, the same value the XAML
        /// sets, and Small gives Size4. Any other value leaves the heading as it is.
        /// </summary>
        private static void HandleSizePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ContentCard card && newValue != null)
            {
                // The value is parsed from its name, so only names defined in
                // ContentCardEnums.Size are recognised.
                if (Enum.TryParse(newValue.ToString(), out ContentCardEnums.Size size))
                {
                    switch (size)
                    {
                        case ContentCardEnums.Size.Default:
                            card.heading.Size = HeadingEnums.Size.Size3;
                            break;
                        case ContentCardEnums.Size.Small:
                            card.heading.Size = HeadingEnums.Size.Size4;
                            break;
                        default:
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Passes the colours straight to the thumbnail swatch. A null value keeps the colours it
        /// already has.
        /// </summary>
        private static void HandleThumbnailColorsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ContentCard card && newValue != null)
            {
                var items = (IEnumerable<Color>)newValue;
                card.thumbnailSwatch.Items = items;
            }
        }

        /// <summary>
        /// Attaches or detaches the same recognizer instance that was created in the constructor,
        /// so its bindings and Tapped handler stay in place while it is detached.
        /// </summary>
        private static void HandleHasGesturesPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ContentCard card && newValue != null)
            {
                if(!(bool)newValue)
                {
                    card.GestureRecognizers.Remove(card._TapGestureRecognizer);
                } else
                {
                    card.GestureRecognizers.Add(card._TapGestureRecognizer);
                }
            }
        }

        /// <summary>
        /// Runs only when IsSelected actually changes, so setting the same value again does not
        /// restyle the card.
        /// </summary>
        private static void HandleIsSelectedPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ContentCard card && newValue != null)
            {
                if((bool)newValue)
                {
                    // The dark overlay covers the image row, so it is shown only when the image
                    // itself is shown. A selected card without an image only gets the highlighted
                    // border.
                    card.imageSelectedView.IsVisible = card.ShowImage;
                    card.Border.Color = StyleHelper.TryGetColor(StyleConstants.PmrColorButtonHover);
                }
                else
                {
                    card.imageSelectedView.IsVisible = false;
                    // Deselecting restores the same border colour the XAML sets at startup.
                    card.Border.Color = StyleHelper.TryGetColor(StyleConstants.PmrColorBorderCard);
                }
            }
        }
    }
}
