/*
 * Xamarin.Forms resource dictionary filled from its paired XAML markup.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Styles.Base
{
    public partial class ThemeOverrides : Xamarin.Forms.ResourceDictionary
    {
        public ThemeOverrides()
        {
            // Without this call the XAML entries never load.
            InitializeComponent();
        }
    }
}
