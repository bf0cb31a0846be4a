/*
 * Code-behind for a compiled XAML card control; its constructor only loads the markup.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards
{
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CartColorCard
    {
        /// <summary>
        /// Class Constructor
        /// </summary>
        public CartColorCard()
        {
            // Must run first, because it creates the elements declared in the XAML.
            InitializeComponent();
        }
    }
}
