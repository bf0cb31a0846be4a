// Stand-in for Plugin.Badge.Abstractions TabBadge: the attached badge text and colour of a tab's
// page.
using Xamarin.Forms;

namespace Plugin.Badge.Abstractions
{
	public static class TabBadge
	{
		public static readonly BindableProperty BadgeTextProperty =
			BindableProperty.CreateAttached("BadgeText", typeof(string), typeof(TabBadge), default(string));

		public static readonly BindableProperty BadgeColorProperty =
			BindableProperty.CreateAttached("BadgeColor", typeof(Color), typeof(TabBadge), Color.Default);

		public static string GetBadgeText(BindableObject view) => (string)view.GetValue(BadgeTextProperty);
	}
}
