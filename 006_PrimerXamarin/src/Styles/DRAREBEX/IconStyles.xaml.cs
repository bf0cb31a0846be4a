/*
 * XAML-backed resource dictionary, compiled at build time, that fills itself when constructed.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.DRAREBEX
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IconStyles : ResourceDictionary
    {
        public IconStyles()
        {
            // Loads the entries declared in the paired XAML; without it the dictionary stays
            // empty.
            this.InitializeComponent();
        }
    }
}
