using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
    public partial class HomePage : BasePage
    {
        public HomePage()
        {
            InitializeComponent();

            // The trends field is the CollectionView named in the XAML and is only assigned by
            // InitializeComponent, so these lines must stay after that call.
            trends.StyleId = AppConstants.AppTrends;
            trends.ItemTemplate = CreateTrendTemplate();

            // Set after InitializeComponent so XAML bindings resolve against this view model.
            BindingContext = new HomeViewModel();
        }
    }
}
