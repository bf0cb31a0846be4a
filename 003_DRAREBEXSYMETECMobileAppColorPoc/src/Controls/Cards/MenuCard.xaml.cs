using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MenuCard : ContentView
    {
        /// <summary>
        /// One menu entry: its title, the command run on tap, and an icon glyph (empty for none).
        /// </summary>
        public MenuCard(string title, Command tapCommand, string iconGlyph)
        {
            InitializeComponent();

            BindingContext = new MenuCardViewModel(title, iconGlyph, tapCommand);
        }
    }
}
