/*
 * Creates a Xamarin.Forms resource dictionary tied by attribute to Fonts.xaml.
 */
namespace Primer.Xamarin.Styles.Norbenex
{
    [global::Xamarin.Forms.Xaml.XamlFilePathAttribute("Styles\\Norbenex\\Fonts.xaml")]
    public partial class Fonts : global::Xamarin.Forms.ResourceDictionary
    {
        public Fonts()
        {
            // Fills this dictionary from the Fonts markup.
            InitializeComponent();

        }
    }
}
