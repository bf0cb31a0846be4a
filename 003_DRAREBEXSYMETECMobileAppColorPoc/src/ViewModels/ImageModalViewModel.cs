/*
 * Backs a popup that shows a title, text and image with either one continue button or both
 * continue and cancel buttons. The constructor that is called decides which layout flag is true
 * and wires the commands. Each command pops the top popup and then calls the handler the caller
 * supplied.
 */
using Rg.Plugins.Popup.Services;
using System;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class ImageModalViewModel : ViewModelBase
    {
        private EventHandler _OnContinueEvent;
        private EventHandler _OnCancelEvent;

        public ImageModalViewModel(string modalTitle, string modalText, string modalImagePath, string continueButtonText, EventHandler onContinueEvent)
        {
            this._OnContinueEvent = onContinueEvent;
            this.ModalTitle = modalTitle;
            this.MainText = modalText;
            this.ImageSource = modalImagePath;
            this.ContinueButtonText = continueButtonText;
            // This one-button form sets no cancel handler and no CancelCommand, so only
            // ContinueCommand is bound.
            this.ContinueCommand = new Command(this.OnContinueClicked);
            this.Show1Button = true;
            this.Show2Buttons = false;
        }

        public ImageModalViewModel(string modalTitle, string modalText, string modalImagePath, string continueButtonText, EventHandler onContinueEvent, string cancelButtonText, EventHandler onCancelEvent)
        {
            this._OnContinueEvent = onContinueEvent;
            this._OnCancelEvent = onCancelEvent;
            this.ModalTitle = modalTitle;
            this.MainText = modalText;
            this.ImageSource = modalImagePath;
            this.ContinueButtonText = continueButtonText;
            this.ContinueCommand = new Command(this.OnContinueClicked);
            this.CancelButtonText = cancelButtonText;
            this.CancelCommand = new Command(this.OnCancelClicked);
            // Exactly one of the two layout flags is true, so the view shows only one button row.
            this.Show1Button = false;
            this.Show2Buttons = true;
        }

        #region Public Properties
        public Command ContinueCommand { get; set; }
        public Command CancelCommand { get; set; }
        public string ContinueButtonText { get; set; }
        public string CancelButtonText { get; set; }
        public string ModalTitle { get; set; }
        public string ImageSource { get; set; }
        public string MainText { get; set; }
        public bool Show2Buttons { get; set; }
        public bool Show1Button { get; set; }
        #endregion

        private void OnCancelClicked()
        {
            PopupNavigation.Instance.PopAsync();
            // The handler is invoked directly, so it must have been supplied. It receives this
            // view model as the sender and null event args.
            this._OnCancelEvent(this, null);
        }

        private void OnContinueClicked()
        {
            // The pop is started but not awaited, so the handler runs while the popup may still be
            // closing.
            PopupNavigation.Instance.PopAsync();
            this._OnContinueEvent(this, null);
        }
    }
}
