/*
 * Shows one color family's page by wrapping the family passed to the constructor in a view model
 * that serves as the page's binding source.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Services;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorFamilies
{
    public partial class SubColorFamilyPage : BasePage
    {
        ColorFamily _ColorFamily;
        DataService DataService = new DataService();
        public SubColorFamilyPage(ColorFamily colorFamily)
        {
            InitializeComponent();

            _ColorFamily = colorFamily;
            // Each page builds its own view model from this family.
            BindingContext = new SubColorFamilyViewModel(_ColorFamily);
        }
    }
}
