/*
 * Builds the room details page from its markup and binds it to a new view model.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.ViewModels;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Pages
{
    public partial class SetRoomDetailsPage : BasePage
    {
        public SetRoomDetailsPage()
        {
            InitializeComponent();

            // Set after InitializeComponent, so the markup's bindings resolve against this page's
            // own view model.
            BindingContext = new SetRoomDetailsViewModel();
        }
    }
}
