/*
 * Code-behind for a reusable content view whose layout is defined in compiled XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Buttons
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ViewColorButton : ContentView
    {
        public ViewColorButton()
        {
            // Builds the children declared in the matching XAML; without this call the view has no
            // content.
            InitializeComponent();
        }
    }
}
