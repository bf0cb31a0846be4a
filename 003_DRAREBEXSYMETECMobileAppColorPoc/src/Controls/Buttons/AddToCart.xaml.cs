/*
 * Code-behind for a content view; the constructor loads its XAML-defined layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Buttons
{
	public partial class AddToCart : ContentView
	{
		public AddToCart()
		{
			InitializeComponent ();
		}
	}
}
