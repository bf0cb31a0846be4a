/*
 * Hosts a content view whose compiled XAML layout binds to a view model built from the color
 * family index the creator passes in.
 */
using Xamarin.Forms;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Grids;
using Xamarin.Forms.Xaml;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.VirtualConsult
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChooseSubColorFamilyView : ContentView
    {
        public ChooseSubColorFamilyView(int currentColorFamilyIndex)
        {
            InitializeComponent();
            // Each instance gets its own view model, and the index is handed on with no range
            // check here.
            BindingContext = new ChooseSubColorFamilyViewModel(currentColorFamilyIndex);
        }
    }
}
