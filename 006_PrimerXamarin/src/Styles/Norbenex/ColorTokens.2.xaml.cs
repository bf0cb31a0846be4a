/*
 * Creates a Xamarin.Forms resource dictionary tied by attribute to ColorTokens.xaml.
 */
namespace Primer.Xamarin.Styles.Norbenex
{
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Styles\\Norbenex\\ColorTokens.xaml")]
    public partial class ColorTokens : global::Xamarin.Forms.ResourceDictionary
    {
        public ColorTokens()
        {
            // Loads the entries from the markup into this dictionary.
            InitializeComponent();

        }
    }
}
