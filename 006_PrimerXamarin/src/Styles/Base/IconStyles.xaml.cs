/*
 * Defines a XAML-backed resource dictionary whose constructor loads the resources declared in its
 * markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Base
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IconStyles : ResourceDictionary
    {
        public IconStyles()
        {
            // Without this call the dictionary would stay empty.
            InitializeComponent();
        }
    }
}
