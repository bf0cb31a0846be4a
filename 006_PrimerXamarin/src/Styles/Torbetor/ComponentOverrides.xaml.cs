/*
 * Backs a XAML-defined resource dictionary whose entries all come from its markup.
 */
using Primer.Xamarin.References;
using Xamarin.Forms;

namespace Primer.Xamarin.Styles.Torbetor
{
    public partial class ComponentOverrides : ResourceDictionary
    {
        public ComponentOverrides()
        {
            // Loads the markup's entries; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
