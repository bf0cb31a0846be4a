/*
 * Code-behind for a XAML view whose constructor only loads the compiled markup.
 */
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Favorites
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MyPalettesEmptyView
    {
        public MyPalettesEmptyView()
        {
            InitializeComponent();
        }
    }
}
