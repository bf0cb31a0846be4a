/*
 * Swatch used as a selectable palette option that does no navigation or analytics itself. The
 * constructor attaches the caller's handler to ColorTapped. Each tap packs the ViewColor,
 * from-point and analytics label into PaletteOptionTappedEventArgs and raises that event, so the
 * owner decides what happens.
 */
using System;
using Xamarin.Forms;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components
{
    public class PaletteOptionTappedEventArgs : EventArgs
    {
        public ViewColor ViewColor { get; set; }
        public string FromPoint { get; set; }
        public string AnalyticsLabel { get; set; } = string.Empty;

        public PaletteOptionTappedEventArgs(ViewColor color, string fromPoint, string analyticsLabel)
        {
            ViewColor = color;
            FromPoint = fromPoint;
            AnalyticsLabel = analyticsLabel;
        }
    }
    public class PaletteOptionSwatchViewModel : ColorSwatchViewModel
    {
        #region Fields
        private string _FromPoint = string.Empty;
        private string _AnalyticsLabel = string.Empty;
        #endregion

        #region Constructor
        public PaletteOptionSwatchViewModel(DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color color, string fromPoint, string analyticsLabel, EventHandler<PaletteOptionTappedEventArgs> tapEventHandler)
            : base(color)
        {
            _FromPoint = fromPoint;
            _AnalyticsLabel = analyticsLabel;
            // Attached before any tap can occur. Adding a null handler leaves the event empty, and
            // taps then do nothing.
            ColorTapped += tapEventHandler;
            Command = new Command(OnTapped);
        }
        #endregion


        public event EventHandler<PaletteOptionTappedEventArgs> ColorTapped;
        private void OnTapped()
        {
            PaletteOptionTappedEventArgs ea = new PaletteOptionTappedEventArgs(ViewColor, _FromPoint, _AnalyticsLabel);
            OnColorTapped(ea);
        }

        protected virtual void OnColorTapped(PaletteOptionTappedEventArgs e)
        {
            // Copied to a local so that a handler removed between the null check and the call
            // cannot cause a null invocation.
            EventHandler<PaletteOptionTappedEventArgs> handler = ColorTapped;
            handler?.Invoke(this, e);
        }
    }
}
