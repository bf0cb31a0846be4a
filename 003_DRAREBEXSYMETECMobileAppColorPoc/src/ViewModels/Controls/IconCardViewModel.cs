/*
 * Holds the text, icon text and tap command for an icon card; the constructor sets those three,
 * and the two Style properties are left for callers to assign.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
    public class IconCardViewModel : ViewModelBase
    {
        public IconCardViewModel(string cardText, Command tapCommand, string iconText, bool useSmallerFont)
        {
            CardText = cardText;
            TapCommand = tapCommand;
            IconText = iconText;
        }

        public string CardText { get; set; }
        public string IconText { get; set; }

        public Command TapCommand { get; set; }

        public Style CardTextStyle { get; set; }
        public Style IconTextStyle { get; set; }
    }
}
