/*
 * Code-behind whose constructor loads its XAML markup, compiled at build time.
 */
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SelectedElement
    {
        public SelectedElement()
        {
            // Builds the elements declared in the XAML; they do not exist until this runs.
            InitializeComponent();
        }
    }
}
