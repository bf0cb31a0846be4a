/*
 * Code-behind for a XAML resource dictionary, with its markup compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Base
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Fonts : ResourceDictionary
    {
        public Fonts()
        {
            // Loads the resources declared in the paired XAML; without it the dictionary stays
            // empty.
            InitializeComponent();
        }
    }
}
