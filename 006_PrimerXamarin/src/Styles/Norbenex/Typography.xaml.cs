/*
 * A Xamarin.Forms resource dictionary that is filled from its markup when constructed.
 */
namespace Primer.Xamarin.Styles.Norbenex
{
    public partial class Typography : global::Xamarin.Forms.ResourceDictionary
    {
        public Typography()
        {
            InitializeComponent();

        }
    }
}
