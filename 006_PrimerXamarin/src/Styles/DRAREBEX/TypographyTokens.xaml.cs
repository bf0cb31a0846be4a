/*
 * Code-behind for a XAML resource dictionary whose markup is compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.DRAREBEX
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TypographyTokens : ResourceDictionary
    {
        public TypographyTokens() {
			// Loads the entries declared in the XAML; without this call the dictionary stays
			// empty.
			InitializeComponent();
        }
    }
}
