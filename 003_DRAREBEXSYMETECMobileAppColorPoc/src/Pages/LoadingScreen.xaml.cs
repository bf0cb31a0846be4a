/*
 * Shows a loading page that creates its own view model and, once its binding context is set, waits
 * briefly on iOS or Android before telling that view model to initialize the app.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Rg.Plugins.Popup.Pages;
using System;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadingScreen : ContentPage
    {
        private LoadingViewModel _LoadingViewModel;

        public LoadingScreen()
        {
            InitializeComponent();

            _LoadingViewModel = new LoadingViewModel();
            // The field is assigned first because setting the context runs
            // OnBindingContextChanged, which uses it.
            BindingContext = _LoadingViewModel;            
        }

        /// <summary>
        /// This runs on every binding context change, so replacing the context starts
        /// initialization again.
        /// </summary>
        protected override async void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (Device.RuntimePlatform == "iOS")
            {
                //Add a delay so the page is rendering and appears fully custom
                await Task.Delay(250);
            }
            else if (Device.RuntimePlatform == "Android")
            {
                // Other platforms skip the delay entirely.
                await Task.Delay(500);
            }

            _LoadingViewModel.InitializeApp();
        }
    }
}
