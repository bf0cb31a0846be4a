/*
 * Backs a compiled XAML resource dictionary whose entries come from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Torbetor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IconStyles : ResourceDictionary
    {
        public IconStyles()
        {
            // Loads the XAML-defined entries into this dictionary when it is constructed.
            InitializeComponent();
        }
    }
}
