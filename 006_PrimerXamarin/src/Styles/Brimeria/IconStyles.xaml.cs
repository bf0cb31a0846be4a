/*
 * Resource dictionary whose entries are defined in its companion XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Brimeria
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IconStyles : ResourceDictionary
    {
        public IconStyles()
        {
            // Loads the XAML-declared entries; skipping this leaves the dictionary empty.
            InitializeComponent();
        }
    }
}
