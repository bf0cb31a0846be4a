using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WelcomeScreenCard : ContentView
    {
        /// <summary>
        /// One page of the welcome carousel; binds to the WelcomeScreenCardViewModel it is given as
        /// BindingContext (Image, ImageScale, LogoImage).
        /// </summary>
        public WelcomeScreenCard()
        {
            InitializeComponent();
        }
    }
}
