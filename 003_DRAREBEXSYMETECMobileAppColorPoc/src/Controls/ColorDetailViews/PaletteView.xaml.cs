/*
 * A Xamarin.Forms content view whose compiled XAML layout binds to the color-detail view model
 * passed to its constructor.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.ColorDetails;
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.ColorDetailViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PaletteView : ContentView
    {
        public PaletteView(ColorDetailViewModel colorDetail)
        {
            InitializeComponent();
            // Bindings declared in the XAML resolve against this view model once it is set.
            BindingContext = colorDetail;
        }       
    }
}
