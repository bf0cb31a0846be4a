/*
 * A PancakeView whose Color and BorderRadius properties are pushed by change handlers into the
 * inherited BackgroundColor and CornerRadius, so binding either one restyles the patch.
 */
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;

namespace Primer.Xamarin.Components
{
    /// <summary>
    /// A plain patch of one colour with rounded corners.
    /// </summary>
    public class ColorSample : PancakeView
    {
        #region Properties
        public static readonly BindableProperty ColorProperty = BindableProperty.Create(nameof(Color), typeof(Color), typeof(ColorSample), Color.Default, propertyChanged: OnColorChange);
        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public static readonly BindableProperty BorderRadiusProperty = BindableProperty.Create(nameof(BorderRadius), typeof(double), typeof(ColorSample), 0.0, propertyChanged: OnBorderRadiusChange);
        public double BorderRadius
        {
            get => (double)GetValue(BorderRadiusProperty);
            set => SetValue(BorderRadiusProperty, value);
        }
        #endregion

        /// <summary>
        /// Change handlers fire only when the value actually changes. So while Color keeps its
        /// default (Color.Default) and BorderRadius keeps 0, the view keeps its own background and
        /// corners.
        /// </summary>
        private static void OnColorChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ColorSample colorSample && newValue is Color color)
            {
                colorSample.BackgroundColor = color;
            }
        }

        private static void OnBorderRadiusChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is ColorSample colorSample && newValue is double radius)
            {
                // One radius is applied to all four corners; for example, 8.0 gives a radius of 8
                // on each.
                colorSample.CornerRadius = new CornerRadius(radius);
            }
        }
    }
}
