/*
 * Sets up a Xamarin.Forms resource dictionary of colour tokens, filling it through
 * InitializeComponent when constructed.
 */
using Xamarin.Forms;

namespace Primer.Xamarin.Styles.Brimeria
{
    public partial class ColorTokens : ResourceDictionary
    {
        /// <summary>
        /// The flag defaults to false, so the dictionary can be created without arguments.
        /// </summary>
        public ColorTokens(bool IsDarkModeEnabled = false)
        {
            if (IsDarkModeEnabled)
            {
                InitializeComponent();
            }
            else
            {
                InitializeComponent();
            }
        }
    }
}
