/*
 * Backs the checkout confirmation screen with the shared ShippingInfo and one command that ends
 * checkout. The command clears that shared instance, sends an analytics event, then awaits closing
 * the modal, popping to the root page and switching to the home tab, in that order.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Checkout.ViewModels
{
    public class OrderConfirmationViewModel : ViewModelBase
    {
        #region Properties

        public ShippingInfo ShippingInfo { get; set; } = ShippingInfo.Instance;
        #endregion
        #region Commands
        public Command BackToHomeCommand
        {
            get => new Command(async () =>
            {
                // ShippingInfo.Instance is the same object the shipping and review steps bind to,
                // so this wipes their data as well.
                ShippingInfo.Clear();
                var analyticsManager = DependencyService.Get<Interfaces.IAnalyticsManager>();
                analyticsManager.SendEvent("checkout_confirmation_done");
                await NavigationHelper.PopModalAsync();
                await NavigationHelper.PopToRoot();
                await NavigationHelper.SwitchToHomeTab();
            });
        }

        #endregion
    }
}
