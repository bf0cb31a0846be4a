/*
 * Shows a web page in a modal whose header has only a Done button, and creates its own
 * WebViewViewModel as binding context. The constructor loads the given URL. If the URL is null or
 * empty, it asks the view model to show an invalid-URL state instead. After navigation, success
 * hides the activity indicator, while cancel, timeout or failure closes the modal with true. Done
 * closes it with false.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class WebViewPage
    {
        public WebViewPage(string url)
        {
            InitializeComponent();

            // This is set before anything else, because the Done command and the Navigated handler
            // both cast BindingContext to WebViewViewModel.
            BindingContext = new WebViewViewModel();

            RightButtonText = TranslateExtension.GetValue("Header_DoneCTA");
            RightButtonType = ButtonType.Solid;
            ShowRightButton = true;
            ShowLeftButton = false;

            RightButtonCommand = new Command(() =>
            {
                ((WebViewViewModel)BindingContext).CloseModal(false);
            });

            if (!string.IsNullOrEmpty(url))
            {
                webView.Source = new UrlWebViewSource { Url = url };
            }
            else
            {
                ((WebViewViewModel)BindingContext).ShowInvalidUrl();
            }
        }

        private void webView_Navigated(object sender, WebNavigatedEventArgs e)
        {

            if (e.Result == WebNavigationResult.Success)
            {
                ((WebViewViewModel)BindingContext).ShowActivityIndicator = false;
            }
            else if (e.Result == WebNavigationResult.Cancel ||
                     e.Result == WebNavigationResult.Timeout ||
                     e.Result == WebNavigationResult.Failure)
            {
                ((WebViewViewModel)BindingContext).CloseModal(true);
            }
        }
    }
}
