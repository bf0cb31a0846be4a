/*
 * Shows a popup alert with either one dismiss button or an accept and cancel pair, and records
 * whether the user accepted so the caller can read it once the popup closes.
 */
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Alert : Modal
    {
        /// <summary>
        /// Stays false unless Accept_Alert runs, so the one-button alert always reports false.
        /// </summary>
        private bool _AlertResult;

        public Alert(string titleText, string messageText, string cancelButtonText)
        {
            InitializeComponent();

            title.Text = titleText;
            message.Text = messageText;
            primaryButton.Text = cancelButtonText;
            primaryButton.IsVisible = true;
            primaryButton.Command = new Command(Dismiss_Alert);
        }

        public Alert(
            string titleText,
            string messageText,
            string cancelButtonText,
            string acceptButtonText)
        {
            InitializeComponent();

            title.Text = titleText;
            message.Text = messageText;
            // In the two-button form the primary button accepts and the secondary cancels, so the
            // cancel text goes on secondaryButton.
            primaryButton.Text = acceptButtonText;
            primaryButton.IsVisible = true;
            primaryButton.Command = new Command(Accept_Alert);
            secondaryButton.Text = cancelButtonText;
            secondaryButton.IsVisible = true;
            secondaryButton.Command = new Command(Dismiss_Alert);
        }

        public bool GetAlertResult() => _AlertResult;

        void Dismiss_Alert()
        {
            PopupNavigation.Instance.PopAsync();
        }

        void Accept_Alert()
        {
            // Set before popping, so the result is in place once the popup is removed.
            _AlertResult = true;
            PopupNavigation.Instance.PopAsync();
        }
    }
}
