// Stand-in for Xamarin.Forms.DebugRainbows: the attached ShowColors property (a layout debugging
// aid; nothing is coloured here).
namespace Xamarin.Forms.DebugRainbows
{
	public static class DebugRainbow
	{
		public static readonly BindableProperty ShowColorsProperty =
			BindableProperty.CreateAttached("ShowColors", typeof(bool), typeof(DebugRainbow), false);
	}
}
