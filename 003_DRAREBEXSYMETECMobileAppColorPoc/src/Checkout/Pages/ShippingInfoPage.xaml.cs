/*
 * Builds the shipping information page and gives it a new ShippingInfoViewModel as the data source
 * for its bindings.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.Pages

{
    public partial class ShippingInfoPage : BasePage
    {
        public ShippingInfoPage()
        {
            InitializeComponent();
            // Each page instance creates its own view model, so no state is shared between
            // separate page instances.
            BindingContext = new ShippingInfoViewModel();
        }
    }
}
