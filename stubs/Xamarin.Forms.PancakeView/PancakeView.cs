// Stand-in for the Xamarin.Forms.PancakeView package: a ContentView with corner radius, border,
// number of sides and an offset angle. Off a phone nothing draws it; the values are kept for layout.
namespace Xamarin.Forms.PancakeView
{
    public class PancakeView : ContentView
    {
        public static readonly BindableProperty CornerRadiusProperty =
            BindableProperty.Create(nameof(CornerRadius), typeof(CornerRadius), typeof(PancakeView), default(CornerRadius));

        public static readonly BindableProperty BorderProperty =
            BindableProperty.Create(nameof(Border), typeof(Border), typeof(PancakeView), null,
                propertyChanged: (bindable, oldValue, newValue) =>
                {
                    if (newValue is Border border)
                        SetInheritedBindingContext(border, ((BindableObject)bindable).BindingContext);
                },
                defaultValueCreator: bindable => new Border());

        public static readonly BindableProperty SidesProperty =
            BindableProperty.Create(nameof(Sides), typeof(int), typeof(PancakeView), 4);

        public static readonly BindableProperty OffsetAngleProperty =
            BindableProperty.Create(nameof(OffsetAngle), typeof(double), typeof(PancakeView), 0.0);

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public Border Border
        {
            get => (Border)GetValue(BorderProperty);
            set => SetValue(BorderProperty, value);
        }

        public int Sides
        {
            get => (int)GetValue(SidesProperty);
            set => SetValue(SidesProperty, value);
        }

        public double OffsetAngle
        {
            get => (double)GetValue(OffsetAngleProperty);
            set => SetValue(OffsetAngleProperty, value);
        }

        /// <summary>The border is no child element, so it takes the view's binding context.</summary>
        protected override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();
            if (Border != null)
                SetInheritedBindingContext(Border, BindingContext);
        }
    }

    public class Border : BindableObject
    {
        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(nameof(Color), typeof(Color), typeof(Border), Color.Default);

        public static readonly BindableProperty ThicknessProperty =
            BindableProperty.Create(nameof(Thickness), typeof(int), typeof(Border), 0);

        public Color Color
        {
            get => (Color)GetValue(ColorProperty);
            set => SetValue(ColorProperty, value);
        }

        public int Thickness
        {
            get => (int)GetValue(ThicknessProperty);
            set => SetValue(ThicknessProperty, value);
        }
    }
}
