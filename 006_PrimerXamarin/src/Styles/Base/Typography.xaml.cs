/*
 * Code-behind for a XAML resource dictionary that is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Base
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Typography : ResourceDictionary
    {
        public Typography()
        {
            // Populates this dictionary with the resources declared in the XAML.
            InitializeComponent();
        }
    }
}
