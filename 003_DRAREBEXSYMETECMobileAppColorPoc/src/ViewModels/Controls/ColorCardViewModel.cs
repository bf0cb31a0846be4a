/*
 * Wraps one ViewColor as a tappable card and carries what a tap reports to listeners.
 * ColorCardViewModel exposes the card's colors, size, a nested ViewColorViewModel and its
 * commands. On a tap, the card either opens ColorDetailPage and sends a "color_clicked" analytics
 * event, or raises ColorTapped with a ColorTappedEventArgs so the owning view decides what to do.
 * The CloseViewColor constructor also sorts a match into a bucket by its DeltaE distance through
 * MatchSortOrder, which lets callers order closer matches first.
 */
using System;
using System.Collections.Generic;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using MvvmHelpers;
using Xamarin.Forms;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorDetails;
using Primer.Xamarin.Helpers;
using Primer.Xamarin.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
    /// <summary>
    /// Payload of ColorCardViewModel.ColorTapped: the tapped color, two optional companion colors,
    /// the entry point and an analytics label.
    /// </summary>
    public class ColorTappedEventArgs : EventArgs
    {
        public ViewColor ViewColor { get; set; }
        public ViewColor ThirtyColor { get; set; }
        public ViewColor TenColor { get; set; }

        public string FromPoint { get; set; }
        public string AnalyticsLabel { get; set; } = string.Empty;
        public bool ReloadTabs { get; set; } = true;
        public ColorTappedEventArgs(ViewColor color, string fromPoint, string analyticsLabel, ViewColor thirtyColor = null, ViewColor tenColor = null)
        {
            this.ViewColor = color;
            this.ThirtyColor = thirtyColor;
            this.TenColor = tenColor;
            this.FromPoint = fromPoint;
            this.AnalyticsLabel = analyticsLabel;
            
            // ReloadTabs is false only when both companion colors are supplied. For example,
            // passing only thirtyColor gives true, and OnCardTapped passes neither, so its events
            // always have true.
            this.ReloadTabs = thirtyColor == null || tenColor == null ? true : false;
        }
    }
    public class ColorCardViewModel: ViewModelBase
    {
        ViewColor _ViewColor;
        private bool _HasTapToColorDetails = false;
        private string _FromPoint;
        /// <summary>
        /// Only the ViewColor constructor sets this. When it is non-empty, the analytics event gets
        /// it as a fourth value after an empty third one.
        /// </summary>
        private string _StartingFromPoint { get; set; }

        public event EventHandler<ColorTappedEventArgs> ColorTapped;

        /// <summary>
        /// The Margin and Width setters write these fields without raising property-changed
        /// notifications, so values must be set before the card is bound.
        /// </summary>
        Thickness _DefaultMargin = new Thickness(0);
        double _Width = 90;
        /// <summary>
        /// int.MaxValue puts cards without a DeltaE bucket after buckets 1 to 3 when sorting
        /// ascending.
        /// </summary>
        public int MatchSortOrder { get; set; } = int.MaxValue;
        public string AnalyticsLabel { get; set; } = string.Empty;

        /// <summary>
        /// The card starts with an empty ViewColor. Spaces are stripped from fromPoint for
        /// navigation and analytics ("Color Wall" becomes "ColorWall"), but ViewColorViewModel
        /// receives the unstripped value. A null fromPoint throws on Replace.
        /// </summary>
        public ColorCardViewModel(string fromPoint, bool hasTapToColorDetails = true, bool isInSimilar = false)
        {
            // Assigning through the property, not the field, raises change notifications for
            // ViewColor and BackgroundColor.
            ViewColor = new ViewColor();

            this._HasTapToColorDetails = hasTapToColorDetails;
            this.ShowColorDetailButton = hasTapToColorDetails;
            this._FromPoint = fromPoint.Replace(" ", "");
            CardTappedCommand = new Command(OnCardTapped, AllowNavigation);
            this.ViewColorViewModel = new ViewColorViewModel(this.ViewColor, fromPoint, isInSimilar);
        }
        public ColorCardViewModel(ViewColor viewColor, string fromPoint, bool hasTapToColorDetails = true, bool isInSimilar = false, string startingFromPoint = "")
        {
            ViewColor = viewColor;
            this._HasTapToColorDetails = hasTapToColorDetails;
            this.ShowColorDetailButton = hasTapToColorDetails;
            this._FromPoint = fromPoint.Replace(" ", "");
            this._StartingFromPoint = startingFromPoint;
            CardTappedCommand = new Command(OnCardTapped, AllowNavigation);
            this.ViewColorViewModel = new ViewColorViewModel(this.ViewColor, fromPoint, isInSimilar);
        }

        public ColorCardViewModel(CloseViewColor closeViewColor, string fromPoint, bool hasTapToColorDetails = true, bool isInSimilar = false)
        {
            ViewColor = new ViewColor(closeViewColor);
            this._HasTapToColorDetails = hasTapToColorDetails;
            this.ShowColorDetailButton = hasTapToColorDetails;
            this._FromPoint = fromPoint.Replace(" ", "");
            CardTappedCommand = new Command(OnCardTapped, AllowNavigation);
            this.ViewColorViewModel = new ViewColorViewModel(this.ViewColor, fromPoint, isInSimilar);
            // Buckets by DeltaE: 0.5 gives 1, 1.0 or 2.0 give 2, and 2.7 gives 3. A NaN fails
            // every comparison and keeps int.MaxValue.
            if (closeViewColor.DeltaE < 1)
            {
                this.MatchSortOrder = 1;
            }
            else if((closeViewColor.DeltaE >= 1) && (closeViewColor.DeltaE <= 2))
            {
                this.MatchSortOrder = 2;
            }
            else if(closeViewColor.DeltaE > 2)
			{
                this.MatchSortOrder = 3;
			}
        }

        /// <summary>
        /// The color to display
        /// </summary>
        public ViewColor ViewColor
        {
            get { return _ViewColor; }
            // BackgroundColor is derived from ViewColor, so the setter notifies it as well.
            set
            {
                _ViewColor = value;
                OnPropertyChanged(nameof(ViewColor));
                OnPropertyChanged(nameof(BackgroundColor));
            }
        }
        public bool ShowColorDetailButton { get; set; }
        public bool IsSelected { get; set; }

        public Thickness Margin
        {
            get
            {
                return _DefaultMargin;
            }
            set
            {
                _DefaultMargin = value;
            }
        }

        public double Width
        {
            get
            {
                return _Width;
            }
            set
            {
                _Width = value;
            }
        }

        public Xamarin.Forms.Color FontColor
        {
            get
            {
                // A null color falls back to the neutral black style color; BackgroundColor does
                // the same.
                if (this.ViewColor == null)
                {
                    return StyleHelper.TryGetColor(StyleConstants.PmrColorNeutralBlack);
                }
                else
                {
                    return this.ViewColor.FontColor;
                }
            }
        }

        public Xamarin.Forms.Color BackgroundColor
        {
            get
            {
                if (this.ViewColor == null)
                {
                    return StyleHelper.TryGetColor(StyleConstants.PmrColorNeutralBlack);
                }
                else
                {
                    return this.ViewColor.Color;
                }
            }
        }

        public Command CardTappedCommand { get; set; }

        public string MatchType { get; set; }

        public Command AddToCartTappedCommand
        {
            get
            {
                // Each read creates a new Command bound to OnAddToCartTapped.
                return new Command(OnAddToCartTapped);
            }
        }

        public bool HasECommerce => Globals.DataStore.HasEcommerce;

        public ViewColorViewModel ViewColorViewModel { get; set; }
        /// <summary>
        /// With detail tapping enabled, the analytics event is sent only after the detail page push
        /// completes. Otherwise the card navigates nowhere and raises ColorTapped instead, leaving
        /// the companion colors null.
        /// </summary>
        private async void OnCardTapped()
        {
            if (this._HasTapToColorDetails)
            {
                await RunTask(PushToPage(new ColorDetailPage(this.ViewColor, this._FromPoint)));
                if (!String.IsNullOrEmpty(_StartingFromPoint))
                {
                    // ColorNumber is read with ?., so a null color sends a null first value rather
                    // than throwing.
                    DependencyService.Get<IAnalyticsManager>().SendEvent("color_clicked", new List<string>() { this._ViewColor?.ColorNumber, this._FromPoint, string.Empty, this._StartingFromPoint });
                }
                else
                {
                    DependencyService.Get<IAnalyticsManager>().SendEvent("color_clicked", new List<string>() { this._ViewColor?.ColorNumber, this._FromPoint });
                }
            }
            else
            {
                ColorTappedEventArgs colorTappedEventArgs = new ColorTappedEventArgs(ViewColor, _FromPoint, this.AnalyticsLabel);

                this.OnColorTapped(colorTappedEventArgs);
            }
        }

        void ChangeCardTappedCommandExecute(bool value)
        {
            _HasTapToColorDetails = value;
            CardTappedCommand.ChangeCanExecute();
        }

        protected virtual void OnColorTapped(ColorTappedEventArgs e)
        {
            // With no subscribers, ?. makes this a no-op, so a tap on a card with detail tapping
            // disabled then does nothing.
            ColorTapped?.Invoke(this, e);
        }

        void OnAddToCartTapped()
        {
            // Passes the space-stripped entry point, matching the value used in this card's
            // analytics.
            AddToCartHelper.AddToCart(this._ViewColor, this._FromPoint);
        }
    }
}
