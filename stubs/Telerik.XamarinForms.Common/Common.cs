// Stand-in for Telerik.XamarinForms.Common: the animation settings and gradient stops that the
// gauges are given, holding their values.
using Xamarin.Forms;

namespace Telerik.XamarinForms.Common
{
	public class AnimationSettings
	{
		public bool Enabled { get; set; }
	}

	public class RadGradientStop
	{
		public Color Color { get; set; }

		public double Offset { get; set; }
	}
}
