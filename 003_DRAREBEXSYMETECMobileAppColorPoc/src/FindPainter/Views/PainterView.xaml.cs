/*
 * Xamarin.Forms content view whose layout and children are declared in its paired XAML markup.
 */
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.FindPainter.Views
{
    public partial class PainterView : ContentView
    {
        public PainterView()
        {
            // Builds the XAML-declared elements, so it must run before they are used.
            InitializeComponent();
        }
    }
}
