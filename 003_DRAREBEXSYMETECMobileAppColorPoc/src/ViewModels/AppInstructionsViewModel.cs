/*
 * Backs an instructions popup whose next command pops the top popup off the Rg.Plugins popup
 * stack, which closes the instructions.
 */
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class AppInstructionsViewModel : ViewModelBase
    {
        public AppInstructionsViewModel()
        {
            NextCommand = new Command(OnNextClick);
        }


        public Command NextCommand { get; set; }

        private void OnNextClick()
        {
            PopupNavigation.PopAsync();    
        }
    };
}
