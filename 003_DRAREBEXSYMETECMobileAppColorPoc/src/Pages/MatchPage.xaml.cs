/*
 * Builds the match page from its compiled XAML and binds it to its own view model.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MatchPage : BasePage
    {
        public MatchPage()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the bindings declared in the XAML resolve against
            // this new MatchViewModel.
            BindingContext = new MatchViewModel();
        }
    }
}
