/*
 * Draws a horizontal row of tappable image dots, one per item in ItemsSource. The dot at Position
 * uses the SelectedIndicator image and the others use UnselectedIndicator. A new ItemsSource, a
 * change to the items of an observable collection, or a new Position all lead into SetSelected.
 * SetSelected either builds the dots from scratch when the row is empty or replaces each existing
 * dot in place. Tapping a dot writes its index back to the two-way Position, which runs the same
 * redraw and passes the new index to the bound source.
 */
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls
{
    public class CarouselIndicators : Grid
    {
        /// <summary>
        /// Its name is written into each dot image's ClassId, marking whether that dot was built as
        /// the selected one.
        /// </summary>
        public enum State
        {
            Selected,
            Unselected
        }

        /// <summary>
        /// Two-way, so a tap on a dot flows back to the bound source; the redraw is driven by the
        /// changing callback, so the new index is passed in explicitly while Position still holds
        /// the old one.
        /// </summary>
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position),
                                                                                          typeof(int),
                                                                                          typeof(CarouselIndicators),
                                                                                          0,
                                                                                          BindingMode.TwoWay,
                                                                                          propertyChanging: PositionChanging);

        /// <summary>
        /// Defaults to an empty sequence, which yields no dots; its changed callback empties the
        /// row and rebuilds one dot per item.
        /// </summary>
        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource),
                                    typeof(IEnumerable),
                                    typeof(CarouselIndicators),
                                    Enumerable.Empty<object>(),
                                    propertyChanged: ItemsChanged);

        /// <summary>
        /// File name handed to ImageSource.FromFile for the selected dot; it is read only while the
        /// cached source is still null.
        /// </summary>
        public static readonly BindableProperty SelectedIndicatorProperty = BindableProperty.Create(nameof(SelectedIndicator),
                                                                                          typeof(string),
                                                                                          typeof(CarouselIndicators),
                                                                                          string.Empty);

        public static readonly BindableProperty UnselectedIndicatorProperty = BindableProperty.Create(nameof(UnselectedIndicator),
                                                                                          typeof(string),
                                                                                          typeof(CarouselIndicators),
                                                                                          string.Empty);

        /// <summary>
        /// Applied as WidthRequest to each dot image; the 0.0 default is passed through as is.
        /// </summary>
        public static readonly BindableProperty IndicatorWidthProperty = BindableProperty.Create(nameof(IndicatorWidth),
                                                                                          typeof(double),
                                                                                          typeof(CarouselIndicators),
                                                                                          0.0);

        /// <summary>
        /// Applied as HeightRequest to each dot image.
        /// </summary>
        public static readonly BindableProperty IndicatorHeightProperty = BindableProperty.Create(nameof(IndicatorHeight),
                                                                                          typeof(double),
                                                                                          typeof(CarouselIndicators),
                                                                                          0.0);

        /// <summary>
        /// Compared with the literal "ColorDetail" while dots are built.
        /// </summary>
        public static readonly BindableProperty CarouselFromProperty = BindableProperty.Create(nameof(CarouselFrom),
                                                                                          typeof(string),
                                                                                          typeof(CarouselIndicators),
                                                                                          string.Empty);
        /// <summary>
        /// Created on the first SetSelected call from the indicator file names and reused for every
        /// dot built afterwards.
        /// </summary>
        private ImageSource UnselectedImageSource;
        private ImageSource SelectedImageSource;

        private ImageSource ColorDropUnselectedImageSource;
        private ImageSource ColorDropSelectedImageSource;

        /// <summary>
        /// Horizontal row holding the dot views; it is the grid's only child, and SetSelected
        /// indexes its Children by dot position.
        /// </summary>
        private readonly StackLayout _indicators = new StackLayout { Orientation = StackOrientation.Horizontal, HorizontalOptions = LayoutOptions.CenterAndExpand };

        /// <summary>
        /// A single auto-height row lets the grid size itself to the dots.
        /// </summary>
        public CarouselIndicators()
        {
            HorizontalOptions = LayoutOptions.CenterAndExpand;
            RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            Children.Add(_indicators);
        }

        public string SelectedIndicator
        {
            get => (string)GetValue(SelectedIndicatorProperty);
            set => SetValue(SelectedIndicatorProperty, value);
        }

        public string UnselectedIndicator
        {
            get => (string)GetValue(UnselectedIndicatorProperty);
            set => SetValue(UnselectedIndicatorProperty, value);
        }

        public double IndicatorWidth
        {
            get => (double)GetValue(IndicatorWidthProperty);
            set => SetValue(IndicatorWidthProperty, value);
        }

        public double IndicatorHeight
        {
            get => (double)GetValue(IndicatorHeightProperty);
            set => SetValue(IndicatorHeightProperty, value);
        }

        public int Position
        {
            get => (int)GetValue(PositionProperty);
            set => SetValue(PositionProperty, value);
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public string CarouselFrom
        {
            get => (string)GetValue(CarouselFromProperty);
            set => SetValue(CarouselFromProperty, value);
        }

        /// <summary>
        /// Subscribes to collection notifications whenever ItemsSource is set to an observable
        /// collection, so added or removed items redraw the dots.
        /// </summary>
        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            if (propertyName == ItemsSourceProperty.PropertyName && ItemsSource != null)
            {
                if (ItemsSource is INotifyCollectionChanged inc)
                {
                    // Removing before adding keeps a collection that is assigned again from
                    // holding the handler twice, which would redraw twice per change.
                    inc.CollectionChanged -= ItemsSourceCollectionChanged;
                    inc.CollectionChanged += ItemsSourceCollectionChanged;
                }
            }
        }

        /// <summary>
        /// Rebuilds the dots against the current Position, so the dot count follows the items in
        /// the collection.
        /// </summary>
        private void ItemsSourceCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Clearing first sends SetSelected down its build path; otherwise it would only
            // restyle the old number of dots.
            Clear();
            SetSelected(Position);
        }

        private void Clear()
        {
            _indicators.Children.Clear();
        }

        /// <summary>
        /// Runs in one of two modes, chosen by whether the row already has dots: restyle the
        /// existing dots in place, or create one dot per item.
        /// </summary>
        private void SetSelected(int newPosition)
        {
            // Loaded only while null, so later changes to the indicator file names do not reach
            // these cached sources.
            if (UnselectedImageSource == null)
            {
                UnselectedImageSource = ImageSource.FromFile(UnselectedIndicator);
            }

            if (SelectedImageSource == null)
            {
                SelectedImageSource = ImageSource.FromFile(SelectedIndicator);
            }


            // A null source leaves the row unchanged, after the image sources have been cached.
            if (ItemsSource == null)
            {
                return;
            }

            var itemsList = ItemsSource.Cast<object>();
            var itemsListCount = itemsList.Count() - 1;

            // Restyle path: the dot count stays the same and each slot is swapped for a fresh
            // view. For example, 3 dots and newPosition 2 give Unselected, Unselected, Selected. A
            // newPosition outside 0 to count-1 leaves every dot unselected.
            if (_indicators.Children.Count > 0)
            {

                for (int i = 0; i < _indicators.Children.Count; i++)
                {
                    if (CarouselFrom == "ColorDetail")
                    {
                        if (i == newPosition)
                        {
                            _indicators.Children[i] = BuildImage(State.Selected, i, SelectedImageSource);
                        }
                        else
                        {
                            _indicators.Children[i] = BuildImage(State.Unselected, i, UnselectedImageSource);
                        }
                    }
                    else
                    {
                        if (i == newPosition)
                        {
                            _indicators.Children[i] = BuildImage(State.Selected, i, SelectedImageSource);
                        }
                        else
                        {
                            _indicators.Children[i] = BuildImage(State.Unselected, i, UnselectedImageSource);
                        }
                    }
                }
            }
            else
            {
                // Build path: walks the source once and appends one dot per item. The index serves
                // both as the selection test and as the position that dot's tap will write back.
                var enumerator = ItemsSource.GetEnumerator();
                int index = 0;
                while (enumerator.MoveNext())
                {
                    PancakeView image = null;

                    if (CarouselFrom == "ColorDetail")
                    {
                        if (index == newPosition)
                        {
                            image = BuildImage(State.Selected, index, SelectedImageSource);
                        }
                        else
                        {
                            image = BuildImage(State.Unselected, index, UnselectedImageSource);
                        }
                    }
                    else
                    {
                        if (index == newPosition)
                        {
                            image = BuildImage(State.Selected, index, SelectedImageSource);
                        }
                        else
                        {
                            image = BuildImage(State.Unselected, index, UnselectedImageSource);
                        }
                    }

                    _indicators.Children.Add(image);
                    index++;
                }
            }
        }

        /// <summary>
        /// Wraps the image in a PancakeView that carries the tap gesture. The position argument is
        /// captured by the command lambda, so each dot sets Position to its own index.
        /// </summary>
        private PancakeView BuildImage(State state, int position, ImageSource source)
        {
            var image = new Image
            {
                WidthRequest = IndicatorWidth,
                HeightRequest = IndicatorHeight,
                ClassId = state.ToString(),
                Source = source,
            };

            var indicator = new PancakeView
            {
                Content = image,
            };
            indicator.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() =>
                {
                    // Setting Position runs PositionChanging and, through the two-way binding,
                    // updates the bound source.
                    Position = position;
                })
            });
            return indicator;
        }

        /// <summary>
        /// Runs before the new value is stored, so newValue is converted and passed on instead of
        /// reading Position.
        /// </summary>
        private static void PositionChanging(object bindable, object oldValue, object newValue)
        {
            var indicators = bindable as CarouselIndicators;
            indicators.SetSelected(Convert.ToInt32(newValue));
        }

        /// <summary>
        /// Clearing before selecting makes the dots get recreated from the new source instead of
        /// restyled.
        /// </summary>
        private static void ItemsChanged(object bindable, object oldValue, object newValue)
        {
            var indicators = bindable as CarouselIndicators;
            indicators.Clear();
            indicators.SetSelected(indicators.Position);
        }
    }
}
