/*
 * Resource dictionary whose entries come from its paired XAML, compiled at build time.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Torbetor
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TypographyTokens : ResourceDictionary
    {
        public TypographyTokens()
        {
            // Without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
