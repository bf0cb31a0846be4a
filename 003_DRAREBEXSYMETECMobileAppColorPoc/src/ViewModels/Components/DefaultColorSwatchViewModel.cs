using System;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using Xamarin.Forms;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorDetails;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using System.ComponentModel;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components
{
    /// <summary>
    /// Swatch for a single colour. Tapping it opens the colour detail page, and the action item
    /// toggles the colour in favourites.
    /// </summary>
    public class DefaultColorSwatchViewModel : ColorSwatchViewModel
    {
        #region Fields
        private string _FromPoint = string.Empty;
        private string _StartingFromPoint = string.Empty;
        #endregion

        #region Constructors
        /// <summary>
        /// With startingFromPoint null or empty, the click event carries two values instead of
        /// four. hideLabel defaults to true, so the name is hidden unless the caller asks for it.
        /// </summary>
        public DefaultColorSwatchViewModel(DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color color, string fromPoint, bool hideLabel = true, string startingFromPoint = null)
            : base(color)
        {
            _FromPoint = fromPoint;
            _StartingFromPoint = startingFromPoint;
            SetIconName();
            HideLabel = hideLabel;
            Command = new Command(OnTapped);
            ActionCommand = new Command(OnActionTap);
            // This subscribes to a global store through a weak reference, so the store does not keep
            // the instance alive; the handler removes itself once the instance has been collected.
            SubscribeWeakly(this, (swatch, sender, e) => swatch.FavoritesChanged(sender, e));
        }
        #endregion

        #region Private methods
        private void SetIconName()
        {
            // Filled icon when the colour is a favourite, outline icon otherwise. A null ViewColor
            // counts as not a favourite.
            IconName = ViewColor != null && ViewColor.IsFavorite ? "\uE036" : "\uE037";
        }

        #endregion

        #region Command execution methods

        private async void OnTapped()
        {
            // Analytics is sent only after the detail page push has been awaited.
            await this.RunTask(PushToPage(new ColorDetailPage(ViewColor, _FromPoint, null, null)));
            if (string.IsNullOrEmpty(_StartingFromPoint))
                DependencyService.Get<IAnalyticsManager>().SendEvent("color_clicked", new System.Collections.Generic.List<string>() { ViewColor?.ColorNumber, _FromPoint });
            else
                DependencyService.Get<IAnalyticsManager>().SendEvent("color_clicked", new System.Collections.Generic.List<string>() { ViewColor?.ColorNumber, _FromPoint, string.Empty, _StartingFromPoint });
        }

        private void OnActionTap()
        {
            MyColorsHelper.AddRemoveColor(ViewColor, _FromPoint);
            // Refreshes the icon right away, without waiting for the store's change event.
            SetIconName();
        }

        private void FavoritesChanged(object sender, PropertyChangedEventArgs e)
        {
            SetIconName();
        }
        #endregion
    }
}
