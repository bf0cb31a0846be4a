/*
 * Builds a compiled-XAML page and binds it to its own new ColorFamilyViewModel.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorFamilies
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ColorFamilyPage : BasePage
    {
        public ColorFamilyPage()
        {
            InitializeComponent();
            // Each page instance gets a fresh view model, so state is not shared between pages.
            BindingContext = new ColorFamilyViewModel();
        }
    }
}
