/*
 * Builds the page's XAML-defined view, then binds it to a new LegalViewModel each time a page is
 * constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Menu;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Extensions;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Menu
{
	public partial class LegalPage : BasePage
	{
		public LegalPage ()
		{
			InitializeComponent ();

			// Set after InitializeComponent, so the bindings declared in XAML already exist and
			// resolve against this view model.
			BindingContext = new LegalViewModel ();
		}
	}
}
