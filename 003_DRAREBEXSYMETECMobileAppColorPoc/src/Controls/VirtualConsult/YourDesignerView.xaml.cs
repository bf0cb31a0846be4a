/*
 * A XAML-compiled Xamarin.Forms view that builds its controls and then gives each new instance its
 * own YourDesignerViewModel to bind against.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Rectangle = Xamarin.Forms.Rectangle;
using TabbedPage = Xamarin.Forms.TabbedPage;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.VirtualConsult
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class YourDesignerView : ContentView
    {
        public YourDesignerView()
        {
            InitializeComponent();

            // Assigned after InitializeComponent, so the XAML bindings already exist and take
            // their values from this view model.
            this.BindingContext = new YourDesignerViewModel();
        }
    }
}
