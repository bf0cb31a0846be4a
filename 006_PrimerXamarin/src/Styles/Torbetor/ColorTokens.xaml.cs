/*
 * Code-behind for a XAML resource dictionary whose constructor loads its markup-defined resources.
 */
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Torbetor
{
    public partial class ColorTokens : global::Xamarin.Forms.ResourceDictionary
    {
        public ColorTokens()
        {
            InitializeComponent();
        }
    }
}
