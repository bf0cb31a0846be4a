/*
 * Code-behind for the favorites page, which builds its compiled XAML and binds it to a new
 * FavoritesViewModel.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FavoritesPage : BasePage
    {
        public FavoritesPage()
        {
            InitializeComponent();
            // Each page instance gets its own view model, so bindings resolve against it.
            BindingContext = new FavoritesViewModel();
        }
    }
}
