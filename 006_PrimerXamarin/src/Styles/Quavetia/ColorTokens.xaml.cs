/*
 * Code-behind for a resource dictionary whose entries are declared in XAML.
 */
using Xamarin.Forms;

namespace Primer.Xamarin.Styles.Quavetia
{
    public partial class ColorTokens : ResourceDictionary
    {
        /// <summary>
        /// InitializeComponent loads the XAML-declared resources into this dictionary.
        /// </summary>
        public ColorTokens() =>
            InitializeComponent();
    }
}
