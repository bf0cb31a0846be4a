/*
 * Backs a XAML resource dictionary whose entries come from its markup.
 */
using Xamarin.Forms;

namespace Primer.Xamarin.Styles.Norbenex
{
    public partial class TypographyTokens : ResourceDictionary
    {
        public TypographyTokens()
        {
            // Loads the XAML-declared resources into this dictionary.
            InitializeComponent();
        }
    }
}
