/*
 * Builds a page bound to a SetProjectViewModel, with the inherited right button hidden.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Primer.Xamarin.Components;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals
{
    public partial class SetProjectPage : BasePage
    {
        public SetProjectPage(bool isInModal = false)
        {
            InitializeComponent();

            // The modal flag goes only to the view model; the page itself keeps no copy of it.
            BindingContext = new SetProjectViewModel(isInModal);

            ShowRightButton = false;
        }
    }
}
