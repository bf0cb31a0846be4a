/*
 * Draws a strip of equal-width dashes, one per item in ItemsSource, with the dash at Position in
 * an active colour and the rest in an inactive colour. A change to Position, ItemsSource or
 * ViewColor calls SetSelected, which tears down the whole grid and rebuilds its row, columns and
 * dashes. Both colours depend on whether ViewColor's colour is light or dark, with style colours
 * used when ViewColor is null. Tapping a dash writes its index to the two-way Position.
 */
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;

using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls
{
    public class DashedCarouselIndicators : Grid
    {
        /// <summary>
        /// Reuses ItemsChanged, so a new colour redraws the dashes with colours derived from it.
        /// </summary>
        public static readonly BindableProperty ViewColorProperty = BindableProperty.Create(nameof(ViewColor),
                                                                                     typeof(ViewColor),
                                                                                     typeof(CarouselIndicators), propertyChanged: ItemsChanged);

        /// <summary>
        /// As with the dot indicators, the redraw happens in the changing callback, using the
        /// incoming value.
        /// </summary>
        public static readonly BindableProperty PositionProperty = BindableProperty.Create(nameof(Position),
                                                                                            typeof(int),
                                                                                            typeof(CarouselIndicators),
                                                                                            0,
                                                                                            BindingMode.TwoWay,
                                                                                            propertyChanging: PositionChanging);

        public static readonly BindableProperty ItemsSourceProperty =
            BindableProperty.Create(nameof(ItemsSource),
                                    typeof(IEnumerable),
                                    typeof(CarouselIndicators),
                                    Enumerable.Empty<object>(),
                                    propertyChanged: ItemsChanged);

        /// <summary>
        /// Height of the single grid row the dashes sit in.
        /// </summary>
        public static readonly BindableProperty IndicatorHeightProperty = BindableProperty.Create(nameof(IndicatorHeight),
                                                                                        typeof(double),
                                                                                        typeof(CarouselIndicators),
                                                                                        0.0);

        public static readonly BindableProperty CarouselFromProperty = BindableProperty.Create(nameof(CarouselFrom),
                                                                                          typeof(string),
                                                                                          typeof(CarouselIndicators),
                                                                                          string.Empty);

        public DashedCarouselIndicators()
        {
            // No rows or columns exist until SetSelected first runs.
            HorizontalOptions = LayoutOptions.CenterAndExpand;
        }

        public double IndicatorHeight
        {
            get => (double)GetValue(IndicatorHeightProperty);
            set => SetValue(IndicatorHeightProperty, value);
        }

        public ViewColor ViewColor
        {
            get { return (ViewColor)GetValue(ViewColorProperty); }
            set { SetValue(ViewColorProperty, value); }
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
        /// Rebuilds from nothing on every call, so nothing from the previous layout survives.
        /// ItemsSource is enumerated three times (count, columns, dashes), so it must yield the
        /// same items on each pass.
        /// </summary>
        private void SetSelected(int newPosition)
        {
            RowDefinitions.Clear();
            ColumnDefinitions.Clear();
            Children.Clear();
            ColumnSpacing = 5;
            BackgroundColor = Color.Transparent;

            if (ItemsSource != null)
            {

                var itemsList = ItemsSource.Cast<object>();
                var width = (100.0 / itemsList.Count()) / 100;

                // One row holds all the dashes, and one star column per item splits the width
                // equally; four items give four quarter-width columns less the 5-unit spacing
                // between them.
                RowDefinitions.Add(new RowDefinition { Height = IndicatorHeight });

                foreach (var item in ItemsSource)
                {
                    ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                }

                int i = 0;
                foreach (var item in ItemsSource)
                {
                    var boxView = new BoxView();

                    if (i == newPosition)
                    {
                        boxView.BackgroundColor = GetActiveColor();
                    }
                    else
                    {
                        boxView.BackgroundColor = GetDeactiveColor();
                    }

                    // Per-iteration copy used as the command parameter, so each dash reports its
                    // own index when tapped.
                    var index = i;

                    boxView.GestureRecognizers.Add(new TapGestureRecognizer
                    {
                        CommandParameter = index,
                        Command = new Command<int>((myIndex) =>
                        {
                            Position = myIndex;
                        })
                    });

                    // Places the dash in column i of row 0.
                    Children.Add(boxView, i, 0);

                    i++;
                }
            }
        }

        /// <summary>
        /// For a light ViewColor, each channel is scaled by 0.55 to darken it (R 0.8 becomes 0.44).
        /// For a dark one, each is divided by 0.55 and capped at 1 to lighten it (0.2 becomes about
        /// 0.36, 0.7 is capped at 1). Channels are multiplied by 255 for IsDark because Color keeps
        /// them in the 0 to 1 range.
        /// </summary>
        private Color GetDeactiveColor()
        {
            if (ViewColor != null)
            {
                if (!ColorMathHelpers.IsDark(ViewColor.Color.R * 255, ViewColor.Color.G * 255, ViewColor.Color.B * 255))
                {
                    return Color.FromRgb(Math.Max(ViewColor.Color.R * 0.55, 0), Math.Max(ViewColor.Color.G * 0.55, 0), Math.Max(ViewColor.Color.B * 0.55, 0));
                }
                else
                {
                    return Color.FromRgb(Math.Min(ViewColor.Color.R / 0.55, 1), Math.Min(ViewColor.Color.G / 0.55, 1), Math.Min(ViewColor.Color.B / 0.55, 1));
                }
            }

            // Without a ViewColor, inactive dashes use the style's border colour.
            return StyleHelper.TryGetColor(StyleConstants.PmrColorBorder);
        }

        /// <summary>
        /// Chooses a style colour for the selected dash by the same light or dark test on
        /// ViewColor, falling back to the primary button colour when ViewColor is null.
        /// </summary>
        private Color GetActiveColor()
        {
            if (ViewColor != null)
            {
                if (!ColorMathHelpers.IsDark(ViewColor.Color.R * 255, ViewColor.Color.G * 255, ViewColor.Color.B * 255))
                {
                    return StyleHelper.TryGetColor(StyleConstants.PmrColorButtonHover);
                }
                else
                {
                    return StyleHelper.TryGetColor(StyleConstants.PmrColorButtonDefault);
                }
            }

            return StyleHelper.TryGetColor(StyleConstants.PmrColorButtonPrimary);
        }
        /// <summary>
        /// Runs before Position stores the value, hence the explicit newValue.
        /// </summary>
        private static void PositionChanging(object bindable, object oldValue, object newValue)
        {
            var indicators = bindable as DashedCarouselIndicators;
            indicators.SetSelected(Convert.ToInt32(newValue));
        }

        /// <summary>
        /// No separate clear is needed here because SetSelected empties the grid itself.
        /// </summary>
        private static void ItemsChanged(object bindable, object oldValue, object newValue)
        {
            var indicators = bindable as DashedCarouselIndicators;
            indicators.SetSelected(indicators.Position);
        }
    }
}
