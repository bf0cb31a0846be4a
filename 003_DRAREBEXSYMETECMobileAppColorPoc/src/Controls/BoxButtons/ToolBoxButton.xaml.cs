/*
 * A BoxButton subclass compiled from XAML, whose content is defined in its paired markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.BoxButtons
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ToolBoxButton : Primer.Xamarin.Components.BoxButton
    {
        public ToolBoxButton()
        {
            // Builds the markup-defined content; it must run before that content is used.
            InitializeComponent();
        }
    }
}
