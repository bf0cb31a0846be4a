/*
 * Xamarin.Forms content view whose controls all come from its paired XAML markup.
 */
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Favorites
{
	public partial class MyColorsEmptyView : ContentView
	{
		public MyColorsEmptyView()
		{
			InitializeComponent();
		}
	}
}
