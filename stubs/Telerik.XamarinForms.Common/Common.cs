// Stand-in for Telerik.XamarinForms.Common: the animation settings and gradient stops that the
// gauges are given, holding their values.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
	public class AnimationSettings : BindableObject
	{
		public static readonly BindableProperty EnabledProperty =
			BindableProperty.Create(nameof(Enabled), typeof(bool), typeof(AnimationSettings), true);

		public bool Enabled
		{
			get => (bool)GetValue(EnabledProperty);
			set => SetValue(EnabledProperty, value);
		}
	}

	public class RadGradientStop : BindableObject
	{
		public static readonly BindableProperty ColorProperty =
			BindableProperty.Create(nameof(Color), typeof(Color), typeof(RadGradientStop), Color.Default);

		public static readonly BindableProperty OffsetProperty =
			BindableProperty.Create(nameof(Offset), typeof(double), typeof(RadGradientStop), 0.0);

		public Color Color
		{
			get => (Color)GetValue(ColorProperty);
			set => SetValue(ColorProperty, value);
		}

		public double Offset
		{
			get => (double)GetValue(OffsetProperty);
			set => SetValue(OffsetProperty, value);
		}
	}
}
