/*
 * Resource dictionary whose contents come from its paired XAML markup.
 */
namespace Primer.Xamarin.Styles.DRAREBEX
{
    public partial class Typography : global::Xamarin.Forms.ResourceDictionary
    {
        public Typography()
        {
            // Without this call the dictionary holds no resources.
            InitializeComponent();
        }
    }
}
