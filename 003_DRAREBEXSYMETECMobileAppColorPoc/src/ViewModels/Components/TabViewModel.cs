/*
 * Bindable model for one tab whose command, created in the constructor, only sets Selected to
 * true. Nothing in this class sets Selected back to false.
 */
using Xamarin.Forms;
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components
{
    public class TabViewModel : ViewModelBase
    {
        #region Fields
        private string _Text;
        private bool _Selected;
        private Command _Command;
        #endregion
        #region Constructor
        public TabViewModel()
        {
            Command = new Command(OnTap);
        }

        #endregion
        #region Properties
        public string Text
        {
            get
            {
                return _Text;
            }
            set
            {
                _Text = value;
                OnPropertyChanged("Text");
            }
        }

        public bool Selected
        {
            get { return _Selected; }
            // Raises a change even when the value is unchanged, so tapping an already selected tab
            // still notifies.
            set
            {
                _Selected = value;
                OnPropertyChanged("Selected");
            }
        }

        public Command Command
        {
            get
            {
                return _Command;
            }
            set
            {
                _Command = value;
                OnPropertyChanged("Command");
            }
        }
        #endregion
        #region Methods
        void OnTap()
        {
            Selected = true;
        }
        #endregion
    }
}
