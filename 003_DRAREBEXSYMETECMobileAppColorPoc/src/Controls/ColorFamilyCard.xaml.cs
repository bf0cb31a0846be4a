/*
 * Code-behind for a Frame card showing one colour family. The parameterless constructor only loads
 * the XAML and leaves BindingContext to the caller; the other wraps the family and its
 * selectability in a card view model.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ColorFamilyCard : Frame
    {
        public ColorFamilyCard()
        {
            InitializeComponent();
        }

        public ColorFamilyCard(ColorFamily colorFamily, bool isSelectable)
        {
            InitializeComponent();
            BindingContext = new ColorFamilyCardViewModel(colorFamily, isSelectable);
        }
    }
}
