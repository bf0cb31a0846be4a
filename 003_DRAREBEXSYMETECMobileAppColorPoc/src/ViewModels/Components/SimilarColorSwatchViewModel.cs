using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using Xamarin.Forms;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using System.Collections.ObjectModel;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using System.ComponentModel;
using System;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components
{
    /// <summary>
    /// Swatch for a similar colour. Tapping it raises ColorTapped for the owner to handle, and the
    /// action item toggles the colour in favourites like the default swatch.
    /// </summary>
    public class SimilarColorSwatchViewModel : ColorSwatchViewModel
    {
        #region Fields
        private string _FromPoint = string.Empty;
        private string _AnalyticsLabel = string.Empty;
        #endregion

        #region Constructors
        public SimilarColorSwatchViewModel(DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color color, string fromPoint, string analyticsLabel)
            : base(color)
        {
            // The base constructor has already set Text, so this repeats the same value.
            Text = ViewColor.ColorName;
            _FromPoint = fromPoint;
            _AnalyticsLabel = analyticsLabel;
            SetIconName();
            // Replaces the base collection with a new one holding the same single colour. The new
            // collection is not hooked to the change handler.
            Items = new ObservableCollection<Xamarin.Forms.Color>() { ViewColor.Color };
            HideLabel = true;
            Command = new Command(OnTapped);
            ActionCommand = new Command(OnActionTap);
            // This subscribes to a global store through a weak reference, so the store does not keep
            // the instance alive; the handler removes itself once the instance has been collected.
            SubscribeWeakly(this, (swatch, sender, e) => swatch.FavoritesChanged(sender, e));
        }

        private void SetIconName()
        {
            IconName = (ViewColor != null && ViewColor.IsFavorite) ? "\uE036" : "\uE037";
        }
        #endregion
        #region Command execution methods

        public event EventHandler<ColorTappedEventArgs> ColorTapped;
        private void OnTapped()
        {
            ColorTappedEventArgs ea = new ColorTappedEventArgs(ViewColor, _FromPoint, _AnalyticsLabel, null, null);
            OnColorTapped(ea);

        }
        
        protected virtual void OnColorTapped(ColorTappedEventArgs e)
        {
            // Taking a local copy means a handler removed concurrently cannot null the delegate
            // between the check and the invoke.
            EventHandler<ColorTappedEventArgs> handler = ColorTapped;
            handler?.Invoke(this, e);
        }

        private void OnActionTap()
        {
            MyColorsHelper.AddRemoveColor(ViewColor, _FromPoint);
            SetIconName();
        }

        private void FavoritesChanged(object sender, PropertyChangedEventArgs e)
        {
            SetIconName();
        }

        #endregion
    }
}
