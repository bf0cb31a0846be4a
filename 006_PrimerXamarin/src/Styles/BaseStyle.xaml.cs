/*
 * Resource dictionary whose entries come from its XAML through InitializeComponent.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles
{
    public partial class BaseStyle : ResourceDictionary
    {
        public BaseStyle()
        {
            InitializeComponent();
        }
    }
}
