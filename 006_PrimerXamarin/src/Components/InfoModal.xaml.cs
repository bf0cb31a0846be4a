/*
 * Modal that shows a caller-supplied title and body text.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class InfoModal : Modal
    {
        public InfoModal (string titleText, string bodyText)
        {
            InitializeComponent();

            // Must follow InitializeComponent, which loads the XAML that provides title and
            // message.
            title.Text = titleText;
            message.Text = bodyText;
        }
    }
}
