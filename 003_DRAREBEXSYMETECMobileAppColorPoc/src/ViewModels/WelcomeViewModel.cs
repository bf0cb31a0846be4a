/*
 * Collects the user's first name on a welcome modal, prefilled from stored user info. Continuing
 * with an empty name shows a label instead of closing; otherwise the name is saved back to user
 * info and the modal is popped.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class WelcomeViewModel : ViewModelBase
    {
        public WelcomeViewModel(LoadingViewModel vm)
        {
            _LoadingViewModel = vm;
            ContinueCommand = new Command(OnContinueClicked);
            if (Globals.DataStore.UserInfo.FirstName != ""){
                ProfileName = Globals.DataStore.UserInfo.FirstName;
            }
            else{
                ProfileName = "";
            }
        }

        private LoadingViewModel _LoadingViewModel;

        public string ProfileName { get; set; }

        private bool _IsLabelEnabled;
        public bool IsLabelEnabled
        {
            get => _IsLabelEnabled;
            set
            {
                _IsLabelEnabled = value;
                OnPropertyChanged("IsLabelEnabled");
            }
        }

        public Command ContinueCommand { get; set; }
        private void OnContinueClicked()
        {
            // The name must be non-empty. For example, clearing the field and pressing continue
            // only sets IsLabelEnabled and leaves the modal open.
            if(ProfileName == string.Empty){
                IsLabelEnabled = true;
            }
            else{
                Globals.DataStore.UserInfo.FirstName = ProfileName;
                PopModal();
            }
        }

    }

}
