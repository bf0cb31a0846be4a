/*
 * A BoxButton subclass whose content is defined in its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.BoxButtons
{
    public partial class IconBoxButton : Primer.Xamarin.Components.BoxButton
    {
        public IconBoxButton()
        {
            // Loads the XAML-declared content into this control.
            InitializeComponent();
        }
    }
}
