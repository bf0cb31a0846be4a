/*
 * Backs a Xamarin.Forms view whose XAML is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Favorites
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyColorsView : ContentView
    {
        public MyColorsView()
        {
            // Builds the content declared in the view's XAML.
            InitializeComponent();
        }
    }
}
