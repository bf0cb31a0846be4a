/*
 * Xamarin.Forms page that loads its XAML layout, then binds to a ColorFamilyListViewModel built
 * from the given title, color IDs and type.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.ColorFamilies;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorFamilies
{
    public partial class ColorFamilyListPage : BasePage
    {
        public ColorFamilyListPage(string title, List<int> ColorIDs, string type)
        {
            InitializeComponent();
            BindingContext = new ColorFamilyListViewModel(title, ColorIDs, type);
        }

        /// <summary>
        /// Builds the same binding context as the three-argument constructor.
        /// </summary>
        public ColorFamilyListPage(string title, List<int> ColorIDs, string type, Color headerColor, Color fontColor)
        {
            InitializeComponent();
            BindingContext = new ColorFamilyListViewModel(title, ColorIDs, type);
        }
    }
}
