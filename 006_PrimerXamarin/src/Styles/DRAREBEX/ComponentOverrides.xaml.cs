/*
 * Resource dictionary whose entries are declared in its paired XAML, compiled at build time.
 */
using Primer.Xamarin.References;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.DRAREBEX
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ComponentOverrides : ResourceDictionary
    {
        public ComponentOverrides()
        {
            // Loads the XAML entries into this dictionary.
            InitializeComponent();
        }
    }
}
