/*
 * Code-behind for a view whose layout comes from XAML that is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Grids
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class OrderInfoGrid : ContentView
    {
        public OrderInfoGrid()
        {
            // Builds the layout declared in the paired XAML; without this call the view stays
            // empty.
            InitializeComponent();
        }
    }
}
