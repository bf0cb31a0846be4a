/*
 * Builds a color detail page whose header color tracks the view model's current color. The
 * constructor creates the view model, subscribes to its ColorChanged event and assigns it as
 * binding context, which runs OnBindingContextChanged to wire the back command and start
 * SetupColor(true).
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.ColorDetails;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorDetails
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ColorDetailPage
    {
        public ColorDetailPage(ViewColor viewColor, string fromPoint, ViewColor thirtyColor = null, ViewColor tenColor = null)
        {
            InitializeComponent();

            // Width left for the sub-view after its horizontal margins, e.g. a 400-wide page with
            // 20 on each side gives 360.
            var subviewWidth = App.Current.MainPage.Width - SubDetailView.Margin.Left - SubDetailView.Margin.Right;

            var viewModel = new ColorDetailViewModel(viewColor, subviewWidth, fromPoint, thirtyColor, tenColor);
            viewModel.ColorChanged += ViewModelColorChanged;
            HeaderBackgroundColor = viewModel.ViewColor.Color;
            BindingContext = viewModel;
        }

        private void ViewModelColorChanged(object sender, EventArgs e)
        {
            if (sender != null)
            {
                // The sender must be a ViewColor, or this cast throws.
                HeaderBackgroundColor = ((ViewColor)sender).Color;
            }
        }

        protected override async void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            // BindingContext is cast only when the command runs, so the current view model handles
            // the back action.
            LeftButtonCommand = new Command(() =>
            {
                ((ColorDetailViewModel)BindingContext).GoBack(1);
            });

            if (BindingContext != null)
            {
                // Other platforms get no delay; async void means exceptions after this point never
                // reach the caller.
                if (Device.RuntimePlatform == Device.iOS)
                    await Task.Delay(250);
                else if (Device.RuntimePlatform == Device.Android)
                    await Task.Delay(500);

                // BindingContext is read again after the await, so the view model in place after
                // the delay is used.
                var vm = (ColorDetailViewModel)BindingContext;
                HeaderBackgroundColor = vm.ViewColor.Color;
                vm.SetupColor(true);
            }
        }
    }
}
