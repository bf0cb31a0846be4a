/*
 * Shows a popup with a title, text, an image and a continue button, plus an optional cancel
 * button. All content and handlers go to an ImageModalViewModel set as the binding context.
 */
using System;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Rg.Plugins.Popup.Pages;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImageModal : PopupPage
    {
        public ImageModal(string modalTitle, string modalText, string modalImagePath, string continueButtonText, EventHandler onContinueEvent)
        {
            InitializeComponent();
            BindingContext = new ImageModalViewModel(modalTitle, modalText, modalImagePath, continueButtonText, onContinueEvent);
        }
        /// <summary>
        /// Like the first constructor, but also passes a cancel label and handler to the view
        /// model.
        /// </summary>
        public ImageModal(string modalTitle, string modalText, string modalImagePath, string continueButtonText, EventHandler onContinueEvent, string cancelButtonText, EventHandler onCancelEvent)
        {
            InitializeComponent();
            BindingContext = new ImageModalViewModel(modalTitle, modalText, modalImagePath, continueButtonText, onContinueEvent, cancelButtonText, onCancelEvent);
        }

        protected override bool OnBackgroundClicked()
        {
            // Returning false keeps the popup open when the area outside it is tapped.
            return false;
        }
    }
}
