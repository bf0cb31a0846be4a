/*
 * Declares the shadow settings as bindable properties, so XAML, styles and bindings can set them,
 * and exposes each through a typed wrapper.
 */
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Frames
{
    /// <summary>
    /// Frame whose shadow colour, offset and opacity are set from XAML; the platform renderer
    /// draws the shadow.
    /// </summary>
    public class ShadowFrame : Frame
    {
        /// <summary>
        /// Defaults are black colour, offset 0 and opacity 1, so a frame with nothing set reports
        /// those values.
        /// </summary>
        public static readonly BindableProperty ShadowColorProperty =
            BindableProperty.Create(nameof(ShadowColor), typeof(Color), typeof(ShadowFrame), Color.Black);

        public static readonly BindableProperty ShadowOffsetProperty =
            BindableProperty.Create(nameof(ShadowOffset), typeof(double), typeof(ShadowFrame), 0d);

        public static readonly BindableProperty ShadowOpacityProperty =
            BindableProperty.Create(nameof(ShadowOpacity), typeof(double), typeof(ShadowFrame), 1d);

        /// <summary>
        /// Each getter casts GetValue's object to the type its property was created with.
        /// </summary>
        public Color ShadowColor
        {
            get => (Color)GetValue(ShadowColorProperty);
            set => SetValue(ShadowColorProperty, value);
        }

        public double ShadowOffset
        {
            get => (double)GetValue(ShadowOffsetProperty);
            set => SetValue(ShadowOffsetProperty, value);
        }

        public double ShadowOpacity
        {
            get => (double)GetValue(ShadowOpacityProperty);
            set => SetValue(ShadowOpacityProperty, value);
        }
    }
}
