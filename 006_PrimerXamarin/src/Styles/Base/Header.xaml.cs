/*
 * Code-behind for a resource dictionary whose entries come from its compiled paired XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Base
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Header : ResourceDictionary
    {
        public Header()
        {
            // Loads the XAML entries; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
