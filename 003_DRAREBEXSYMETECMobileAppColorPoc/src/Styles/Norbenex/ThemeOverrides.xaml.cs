/*
 * ResourceDictionary whose entries come from its paired XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Styles.Norbenex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ThemeOverrides : ResourceDictionary
    {
        public ThemeOverrides()
        {
            // Loads the XAML entries into this dictionary; skipping it leaves the dictionary
            // empty.
            InitializeComponent();
        }
    }
}
