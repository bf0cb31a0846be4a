/*
 * Builds a XAML-defined view whose bindings read from the color detail view model it is given.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.ColorDetails;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.ColorDetailViews
{
    public partial class SimilarView : ContentView
    {
        public SimilarView(ColorDetailViewModel colorDetail)
        {
            InitializeComponent();
            // Child elements inherit this context, so their XAML bindings resolve against the
            // passed view model.
            BindingContext = colorDetail;
        }
    }
}
