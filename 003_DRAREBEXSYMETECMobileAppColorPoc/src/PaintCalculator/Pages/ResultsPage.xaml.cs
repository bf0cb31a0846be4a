/*
 * Page code-behind that builds its compiled XAML layout and binds it to a new ResultsViewModel.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ResultsPage : BasePage
    {
        public ResultsPage()
        {
            InitializeComponent();

            // Each page instance gets its own view model, so no results state is shared between
            // pages.
            BindingContext = new ResultsViewModel();
        }
    }
}
