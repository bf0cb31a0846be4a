/*
 * Code-behind for a XAML resource dictionary that loads its declared resources on construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Norbenex
{
    public partial class ColorTokens : ResourceDictionary
    {
        public ColorTokens()
        {
            InitializeComponent();
        }
    }
}
