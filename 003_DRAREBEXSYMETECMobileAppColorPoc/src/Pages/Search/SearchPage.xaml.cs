/*
 * Builds the search page from compiled XAML and gives each page instance its own new
 * SearchViewModel.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Search;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Search
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SearchPage
    {
        public SearchPage()
        {
            InitializeComponent();
            // Set after InitializeComponent, so the bindings declared in the XAML already exist
            // when the view model is assigned.
            BindingContext = new SearchViewModel();
        }
    }
}
