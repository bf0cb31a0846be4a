/*
 * Code-behind that fills this resource dictionary from its paired XAML.
 */
using Xamarin.Forms;

namespace Primer.Xamarin.Styles.Base
{
    public partial class ColorTokens : ResourceDictionary
    {
        public ColorTokens()
        {
            // Without this call, none of the XAML entries are loaded.
            InitializeComponent();
        }
    }
}
