/*
 * Holds the loading-indicator flag for a modal web view and the two ways it closes after a
 * failure. The indicator starts visible.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using System;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
    public class WebViewViewModel : ViewModelBase
    {
        private bool _ShowActivityIndicator;
        public WebViewViewModel()
        {
            ShowActivityIndicator = true;
        }

        public bool ShowActivityIndicator
        {
            get
            {
                return _ShowActivityIndicator;
            }
            set
            {
                _ShowActivityIndicator = value;
                OnPropertyChanged(nameof(ShowActivityIndicator));
            }
        }
        /// <summary>
        /// Pops the modal first and only then shows the translated error alert, so the alert
        /// appears over the page underneath.
        /// </summary>
        public async void CloseModal(bool error = false)
        {
            await NavigationHelper.PopModalAsync();

            if (error)
            {
                DisplayAlert(TranslateExtension.GetValue("Toast_WebViewError_Title"), TranslateExtension.GetValue("Toast_WebViewError_Message"), TranslateExtension.GetValue("Toast_WebViewError_Cancel"));
            }
        }

        /// <summary>
        /// Waits for the user to dismiss the alert before popping the modal, the reverse of the
        /// order in CloseModal.
        /// </summary>
        public async void ShowInvalidUrl()
        {
            await this.DisplayAlertAsync(TranslateExtension.GetValue("Toast_WebViewError_Title"),
                                TranslateExtension.GetValue("Toast_WebViewError_Message"),
                                TranslateExtension.GetValue("Toast_WebViewError_Cancel"));

            this.PopModal();
        }
    }
}
