// Stand-in for Google.Android.Material's bottom navigation: BottomNavigationView (label mode, layout, items,
// ItemReselected), BottomNavigationMenuView, BottomNavigationItemView and NavigationBarView.
using System;
using Android.Content;
using Android.Views;
using AndroidX.AppCompat.View.Menu;

namespace Google.Android.Material.Navigation
{
	public class NavigationBarView : global::Android.Widget.FrameLayout
	{
		public const int LabelVisibilityAuto = -1;
		public const int LabelVisibilityUnlabeled = 2;

		public NavigationBarView(Context context) : base(context)
		{
		}

		public int LabelVisibilityMode { get; set; } = LabelVisibilityAuto;

		/// <summary>A tap on the item that is already selected: no bottom bar is shown or tapped here, so none comes.</summary>
		public event EventHandler<ItemReselectedEventArgs> ItemReselected
		{
			add { }
			remove { }
		}

		public class ItemReselectedEventArgs : EventArgs
		{
		}
	}
}

namespace Google.Android.Material.BottomNavigation
{
	public class BottomNavigationView : Navigation.NavigationBarView
	{
		public BottomNavigationView(Context context) : base(context)
		{
		}
	}

	public class BottomNavigationMenuView : ViewGroup
	{
		public BottomNavigationMenuView(Context context) : base(context)
		{
		}

		public void UpdateMenuView()
		{
		}
	}

	public class BottomNavigationItemView : global::Android.Widget.FrameLayout
	{
		public BottomNavigationItemView(Context context) : base(context)
		{
		}

		public MenuItemImpl ItemData { get; set; } = new MenuItemImpl();

		public void SetChecked(bool @checked) => ItemData.IsChecked = @checked;
	}
}
