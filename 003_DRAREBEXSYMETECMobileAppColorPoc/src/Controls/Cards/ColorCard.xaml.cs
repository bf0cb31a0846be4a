/*
 * Displays a color as a Xamarin.Forms frame; the parameterized constructor wraps the color and its
 * origin in a view model and binds the frame to it.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards
{
    public partial class ColorCard : Frame
    {
        private ColorCardViewModel _ColorCardViewModel;

        /// <summary>
        /// Leaves BindingContext unset, so any bindings use an inherited or later-assigned context.
        /// </summary>
        public ColorCard()
        {
            InitializeComponent();
        }

        public ColorCard(ViewColor viewColor, string fromPoint, bool hasTapToColorDetails = true)
        {
            InitializeComponent();
            // Only the color, origin and tap flag come from the caller; the last two view model
            // arguments are fixed here.
            _ColorCardViewModel = new ColorCardViewModel(viewColor, fromPoint, hasTapToColorDetails, false, "");
            BindingContext = _ColorCardViewModel;
        }
    }
}
