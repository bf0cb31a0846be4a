/*
 * Builds the virtual consult page from its XAML and gives it a view model for data binding.
 */
using Primer.Xamarin.Pages;

using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Telerik.XamarinForms.DataVisualization.Gauges;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.VirtualConsult
{
    public partial class VirtualConsultPage : BasePage
    {
        public VirtualConsultPage()
        {
            InitializeComponent();
            // Each page gets a fresh view model, so no state carries between instances.
            BindingContext = new VirtualConsultViewModel();
            var radialGauge = new RadRadialGauge();
        }
    }
}
