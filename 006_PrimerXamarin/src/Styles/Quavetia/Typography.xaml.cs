/*
 * Backs a XAML resource dictionary, filling it when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Quavetia
{
    public partial class Typography : ResourceDictionary
    {
        public Typography()
        {
            // Loads the entries declared in the paired XAML.
            InitializeComponent();
        }
    }
}
