/*
 * Shows a framed card whose XAML bindings read from a ColorCardViewModel built from the given
 * color; the parameterless constructor only loads the XAML.
 */
using SkiaSharp;
using SkiaSharp.Views.Forms;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Services;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Cards
{
    /// <summary>
    /// Favorite card UI.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FavoriteCard: Frame
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used.
        /// </summary>
        ColorCardViewModel _ColorCardViewModel;

        public FavoriteCard()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Tapping through to color details is enabled unless the caller passes false.
        /// </summary>
        public FavoriteCard(ViewColor viewColor, string fromPoint, bool hasTapToColorDetails = true)
        {
            InitializeComponent();

            // The last two arguments are always false and an empty string for favorite cards.
            _ColorCardViewModel = new ColorCardViewModel(viewColor, fromPoint, hasTapToColorDetails, false, "");
            BindingContext = _ColorCardViewModel;
        }
    }
}
