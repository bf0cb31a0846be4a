/*
 * Shows a loading page that creates a LoadingViewModel, binds to it, and asks it to initialize the
 * app after a short platform-dependent wait.
 */
using System;
using System.Threading.Tasks;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BottomImageLoadingScreen : ContentPage
    {
        LoadingViewModel _LoadingViewModel;

        public BottomImageLoadingScreen()
        {
            InitializeComponent();

            _LoadingViewModel = new LoadingViewModel();
            // Setting the binding context fires OnBindingContextChanged, so _LoadingViewModel must
            // already be assigned when that handler runs.
            this.BindingContext = _LoadingViewModel;
        }

        protected async override void OnBindingContextChanged()
        {
            base.OnBindingContextChanged();

            if (Device.RuntimePlatform == Device.iOS)
            {
                await Task.Delay(250);// Ios needs a little more time to process nav bar removal
            }
            else if (Device.RuntimePlatform == Device.Android)
            {
                await Task.Delay(500);
            }
            
            // Runs immediately on platforms other than iOS and Android, and again on every later
            // binding context change.
            _LoadingViewModel.InitializeApp();
        }
    }
}
