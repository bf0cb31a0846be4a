/*
 * Code-behind for a Xamarin.Forms page whose constructor builds the XAML-declared controls, then
 * gives the page a new SetDrasticChangeViewModel as its binding context.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SetDrasticChangePage : ColorPoc.Pages.BasePage
    {
        #region Constructors

        public SetDrasticChangePage()
        {
            // The view-model assigned next is inherited by these controls through the binding
            // context.
            InitializeComponent();

            // Bind the view-model to the page.
            BindingContext = new PaintCalculator.ViewModels.SetDrasticChangeViewModel();

        }

        #endregion
    }
}
