using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.ColorDetails;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.ColorDetailViews
{
    public partial class ComplementView : ContentView
    {
        /// <summary>
        /// Uses the detail view model as binding context, so ComplementColorCards (the suggested
        /// colours) and Busy resolve against it.
        /// </summary>
        public ComplementView(ColorDetailViewModel colorDetail)
        {
            InitializeComponent();
            // Set after InitializeComponent so the XAML bindings pick up this context.
            BindingContext = colorDetail;
        }
    }
}
