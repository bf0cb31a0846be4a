/*
 * Shows a sequence of colours as one strip of boxes. Whenever Colors is assigned, the change
 * handler wipes the grid and adds one star-width column and one BoxView per colour, so the boxes
 * share the width equally.
 */
using System.Collections.Generic;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Grids
{
    /// <summary>
    /// One row of equal-width colour boxes, rebuilt each time Colors is set.
    /// </summary>
    public class PreviewColorsGrid : Grid
    {
        public static readonly BindableProperty ColorsProperty =
            BindableProperty.Create(nameof(Colors), typeof(IEnumerable<Color>), typeof(PreviewColorsGrid), null, propertyChanged: OnColorsChanged);

        public IEnumerable<Color> Colors
        {
            get => (IEnumerable<Color>)GetValue(ColorsProperty);
            set => SetValue(ColorsProperty, value);
        }

        public PreviewColorsGrid()
        {
            ColumnSpacing = 0;
            RowSpacing = 0;
            HeightRequest = 32;
        }

        /// <summary>
        /// Runs only when the property value is replaced, so adding to the same list later does not
        /// redraw the strip. Clearing first means a null value leaves an empty strip; for example,
        /// three colours give three star columns, each a third of the width.
        /// </summary>
        private static void OnColorsChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var grid = (PreviewColorsGrid)bindable;

            grid.ColumnDefinitions.Clear();
            grid.Children.Clear();

            if (newValue is IEnumerable<Color> colors)
            {
                int col = 0;
                foreach (var color in colors)
                {
                    grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
                    grid.Children.Add(new BoxView { BackgroundColor = color }, col++, 0);
                }
            }
        }
    }
}
