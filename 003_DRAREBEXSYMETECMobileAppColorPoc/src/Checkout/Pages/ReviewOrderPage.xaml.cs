/*
 * Builds the order review screen from compiled XAML and binds it to a new ReviewOrderViewModel for
 * each page instance.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Grids;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.Pages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class ReviewOrderPage : BasePage
	{
		public ReviewOrderPage()
		{
			InitializeComponent();

			// BindingContext
			var viewModel = new ReviewOrderViewModel();
			// Assigned after InitializeComponent, so the controls built from XAML already exist
			// when their bindings take this context.
			BindingContext = viewModel;
		}
	}
}
