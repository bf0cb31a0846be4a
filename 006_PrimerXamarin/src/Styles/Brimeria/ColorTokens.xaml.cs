/*
 * Backs a XAML resource dictionary whose entries are loaded from its markup on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Brimeria
{
    public partial class ColorTokens : ResourceDictionary
    {
        public ColorTokens()
        {
            InitializeComponent();
        }
    }
}
