/*
 * Holds the title, optional icon and tap command for one menu card.
 */
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class MenuCardViewModel : ViewModelBase
    {
        public string MenuTitle { get; set; }
        public string MenuIcon { get; set; }
        public Command TapCommand { get; set; }
        public bool HasIcon
        {
            // An icon counts only when MenuIcon is neither null nor empty, which lets views hide
            // the icon slot.
            get { return !string.IsNullOrEmpty(MenuIcon); }
        }

        public MenuCardViewModel(string title, string icon, Command tapCommand)
        {
            MenuTitle = title;
            MenuIcon = icon;
            TapCommand = tapCommand;
        }
    }
}
