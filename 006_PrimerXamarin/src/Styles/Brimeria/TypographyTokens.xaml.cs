using Xamarin.Forms;

namespace Primer.Xamarin.Styles.Brimeria
{
    /// <summary>
    /// This partial class loads the Typography Tokens into the object model.
    /// </summary>
    public partial class TypographyTokens : ResourceDictionary
    {
        /// <summary>
        /// Loads the merged Typography.xaml first, so every text.preset key resolves.
        /// </summary>
        public TypographyTokens()
        {
            // StaticResource lookups run here; a missing preset key throws during this call.
            InitializeComponent();
        }
    }
}
