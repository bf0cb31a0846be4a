/*
 * Code-behind for a XAML page that loads its compiled layout and binds it to a newly created
 * room-height view model.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SetRoomHeightPage : BasePage
    {
        public SetRoomHeightPage()
        {
            InitializeComponent();
            // Each page instance creates its own view model, which the bindings declared in the
            // XAML then read from.
            BindingContext = new SetRoomHeightViewModel();
        }
    }
}
