/*
 * Code-behind for a compiled XAML page that loads its markup and binds it to a new order
 * confirmation view model.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.ViewModels;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderConfirmationPage : ContentPage
    {
        public OrderConfirmationPage()
        {
            InitializeComponent();
            // Each page builds its own view model instance.
            BindingContext = new OrderConfirmationViewModel();
        }
    }
}
