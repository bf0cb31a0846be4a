/*
 * Carries the display data and tap command for one home-screen card, and all of its values come
 * through the constructor.
 */
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class HomeCardViewModel : ViewModelBase
    {
        public string HomeTitle { get; set; }
        public string HomeImageOrIcon { get; set; }
        public Command TapCommand { get; set; }
        public string Text { get; set; }
        /// <summary>
        /// The constructor requires all three colors, so it always overwrites these defaults.
        /// </summary>
        public Color BackgroundColor { get; set; } = Color.White;
        public Color BorderColor { get; set; } = Color.White;
        public Color IconColor { get; set; } = Color.Black;

        /// <summary>
        /// Text is the only optional argument and stays null when it is left out.
        /// </summary>
        public HomeCardViewModel(string title, Command tapCommand, string imageOrIcon, Color backgroundColor, Color borderColor, Color iconColor, string text = null)
        {
            HomeTitle = title;
            TapCommand = tapCommand;
            HomeImageOrIcon = imageOrIcon;
            Text = text;
            BackgroundColor = backgroundColor;
            BorderColor = borderColor;
            IconColor = iconColor;
        }
    }
}
