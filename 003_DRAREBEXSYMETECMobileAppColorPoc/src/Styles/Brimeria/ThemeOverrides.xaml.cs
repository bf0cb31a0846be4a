/*
 * Builds a resource dictionary whose entries come from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Essentials;


namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Styles.Brimeria
{
    public partial class ThemeOverrides : ResourceDictionary
    {
        public ThemeOverrides()
        {
            // Loads the XAML-defined resources; skipping this leaves the dictionary empty.
            InitializeComponent();
        }
    }
}
