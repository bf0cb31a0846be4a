/*
 * Shows a checkout URL in a web view on a modal page, with a text "Done" header button that closes
 * it. The constructor builds the view model from the adhesive and wet counts and the total, then
 * loads the URL. After each navigation, the handler either hides the loading indicator or closes
 * the page through the view model's error path.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.SampleOrdering;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.SampleOrdering
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckoutWebView : BasePage
    {
        public CheckoutWebView(string url,int numAdhesive,int numWet,double total)
        {
            InitializeComponent();
                    
            // Set first, because the button command and the URL check below both cast
            // BindingContext to CheckoutWebViewModel.
            BindingContext = new CheckoutWebViewModel(numAdhesive, numWet, total);
        
            RightButtonText = TranslateExtension.GetValue("Header_DoneCTA");
            RightButtonType = ButtonType.Text;
            ShowLeftButton = false;
            ShowRightButton = true;
            // CloseModalAsync is started but not awaited.
            RightButtonCommand = new Command (() =>
            {
                ((CheckoutWebViewModel) BindingContext).CloseModalAsync();
            });
            
            // A null or empty URL loads nothing and closes the modal straight away.
            if(!string.IsNullOrEmpty(url)){
                webView.Source = url;
            }else{
                ((CheckoutWebViewModel) BindingContext).CloseModalAsync();
            }
            
                
            
        }

        private void webView_Navigated(object sender, WebNavigatedEventArgs e)
        {
            // Any result other than the four listed leaves the indicator showing.
            if (e.Result == WebNavigationResult.Success)
            {
                // if no error turn off the activity indicator.
                ((CheckoutWebViewModel)BindingContext).ShowActivityIndicator = false;
            }
            // if error close the screen
            else if (e.Result == WebNavigationResult.Failure
                     || e.Result == WebNavigationResult.Timeout
                     || e.Result == WebNavigationResult.Cancel)
            {
                ((CheckoutWebViewModel)BindingContext).CloseModalOnWebViewError();
            }
        }
    }
}
