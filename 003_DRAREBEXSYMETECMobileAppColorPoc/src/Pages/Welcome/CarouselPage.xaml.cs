/*
 * XAML-backed page deriving from BasePage; the constructor only loads its markup.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Welcome
{
    public partial class CarouselPage : BasePage
    {
        public CarouselPage()
        {
            // Builds the controls declared in the paired XAML file, so the page isn't left empty.
            InitializeComponent();
        }
    }
}
