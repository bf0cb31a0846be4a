/*
 * Builds a horizontal card view from XAML and binds it to a view model holding the card's text,
 * tap command, optional icon and font-size choice.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IconCardHorizontal : ContentView
    {
        public IconCardHorizontal(string text, Command tapCommand, string icon = null, bool useSmallerFont = false)
        {
            InitializeComponent();

            // Set after InitializeComponent has created the XAML elements. The icon and
            // useSmallerFont values pass through unchanged, as null and false when omitted.
            BindingContext = new IconCardViewModel(text, tapCommand, icon, useSmallerFont);
        }
    }
}
