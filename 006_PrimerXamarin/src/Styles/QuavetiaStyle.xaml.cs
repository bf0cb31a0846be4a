/*
 * Code-behind for a XAML resource dictionary that fills itself when constructed.
 */
using Xamarin.Forms;

namespace Primer.Xamarin.Styles
{
    public partial class QuavetiaStyle : ResourceDictionary
    {
        public QuavetiaStyle()
        { 
            // Loads the resources declared in the paired XAML into this dictionary.
            InitializeComponent();
        }
    }
}
