/*
 * Builds a Xamarin.Forms resource dictionary whose entries are loaded when InitializeComponent
 * runs during construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Base
{
    public partial class TypographyTokens : global::Xamarin.Forms.ResourceDictionary
    {
        public TypographyTokens()
        {
            InitializeComponent();
        }
    }
}
