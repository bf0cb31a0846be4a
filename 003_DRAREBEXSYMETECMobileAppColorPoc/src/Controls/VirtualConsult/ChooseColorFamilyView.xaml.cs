/*
 * Builds the XAML-defined color family picker and binds it to its own view model.
 */
using Xamarin.Forms;

using DRAREBEX.SYMETEC.MobileApp.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;

using MvvmHelpers;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.VirtualConsult
{
    public partial class ChooseColorFamilyView : ContentView
    {
        public ChooseColorFamilyView()
        {
            InitializeComponent();

            // Each instance creates a new view model, so two copies of this view share no
            // selection state.
            this.BindingContext = new ChooseColorFamilyViewModel();
        }
    }
}
