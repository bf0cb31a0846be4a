/*
 * Xamarin.Forms view whose content comes from its XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ReviewCartColorCard : ContentView
    {
        public ReviewCartColorCard()
        {
            // Loads the children declared in XAML; without this call the view stays empty.
            InitializeComponent();
        }
    }
}
