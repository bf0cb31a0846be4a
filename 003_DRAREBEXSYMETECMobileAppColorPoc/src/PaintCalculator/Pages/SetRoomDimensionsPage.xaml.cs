/*
 * Code-behind for a Xamarin.Forms page that builds its compiled XAML controls, then binds them to
 * a new SetRoomDimensionsViewModel.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SetRoomDimensionsPage : BasePage
    {
        public SetRoomDimensionsPage()
        {
            InitializeComponent();
            // Each page instance gets its own view model, assigned after InitializeComponent has
            // created the controls.
            BindingContext = new SetRoomDimensionsViewModel();
        }
    }
}
