/*
 * Resource dictionary whose resources come from its paired XAML markup.
 */
using Xamarin.Forms;

namespace Primer.Xamarin.Styles.Quavetia
{
    public partial class IconStyles : ResourceDictionary
    {
        public IconStyles()
        {
            // Loads the XAML-declared resources; without this call the dictionary stays empty.
            InitializeComponent();
        }
    }
}
