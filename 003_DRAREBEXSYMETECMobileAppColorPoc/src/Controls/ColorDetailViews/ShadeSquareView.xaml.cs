/*
 * Builds the compiled XAML layout and binds it to the color detail view model passed in.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.ColorDetails;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.ColorDetailViews
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ShadeSquareView : ContentView
    {
        public ShadeSquareView(ColorDetailViewModel colorDetailView)
        {
            InitializeComponent();
            // Child elements inherit this context, so XAML bindings read from it.
            BindingContext = colorDetailView;
        }
    }
}
