/*
 * Adds a color to the cart as a chip sample by delegating to CartHelper with the point the add
 * came from; the feature registry property is resolved from the Xamarin.Forms DependencyService on
 * every read.
 */
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{
    public class AddToCartHelper
    {
        protected static IFeaturesRegistry FeaturesRegistry => DependencyService.Resolve<IFeaturesRegistry>();

        public async static void AddToCart(ViewColor viewColor, string fromPoint, string startingFromPoint = "")
        {
            CartHelper.AddUpdateColor(viewColor, ProductType.Chips, fromPoint, startingFromPoint: startingFromPoint);
        }
    }
}
