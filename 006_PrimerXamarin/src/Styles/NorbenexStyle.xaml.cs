/*
 * Code-behind that builds a resource dictionary from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles
{
    public partial class NorbenexStyle : ResourceDictionary
    {
        public NorbenexStyle()
        {
            // Without this call the dictionary holds none of the markup's resources.
            InitializeComponent();
        }
    }
}
