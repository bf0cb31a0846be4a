/*
 * Resource dictionary built from compiled XAML and loaded when the constructor runs.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Norbenex
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Fonts : ResourceDictionary
    {
        public Fonts()
        {
            // Fills the dictionary with the resources declared in the XAML; without this call it
            // stays empty.
            InitializeComponent();
        }
    }
}
