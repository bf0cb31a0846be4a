/*
 * A Xamarin.Forms resource dictionary whose entries come from its paired XAML, loaded at
 * construction.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Primer.Xamarin.References;
namespace Primer.Xamarin.Styles.Quavetia
{
    public partial class TypographyTokens : global::Xamarin.Forms.ResourceDictionary
    {
        public TypographyTokens()
        {
            // Without this call, none of the XAML-defined resources are added.
            InitializeComponent();
        }
    }
}
