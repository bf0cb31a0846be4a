/*
 * Builds a XAML-compiled content view and gives each instance its own YourPaletteViewModel as
 * binding context.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.VirtualConsult
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class YourPaletteView : ContentView
    {
        public YourPaletteView()
        {
            InitializeComponent();

            // Setting this explicitly overrides any binding context the view would otherwise
            // inherit from its parent.
            BindingContext = new YourPaletteViewModel();
        }
    }
}
