/*
 * Code-behind for a XAML resource dictionary whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DRAREBEXStyle : ResourceDictionary
    {
        public DRAREBEXStyle()
        {
            // Loads the resources declared in the paired XAML into this dictionary.
            InitializeComponent();
        }
    }
}
