using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
    public partial class HomePage : BasePage
    {
        public HomePage()
        {
            InitializeComponent();

            // Set after InitializeComponent so XAML bindings resolve against this view model.
            BindingContext = new HomeViewModel();
        }
    }
}
