/*
 * Shows a SwipableColor's image, with a check mark and overlay that are visible only when the
 * color was liked. Assigning Color, directly or through its two-way binding, raises
 * OnPropertyChanged, which reloads the image and refreshes both indicators. Assigning OnTapped
 * wires that handler to taps on the view through a new gesture recognizer.
 */
using System;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.VirtualConsult
{
    public partial class SelectPaintedRoom : ContentView
    {
        /// <summary>
        /// Defaults to null, which clears the displayed image and hides the check mark and overlay.
        /// </summary>
        public static readonly BindableProperty ColorProperty =
            BindableProperty.Create(
                "Color", typeof(SwipableColor), typeof(SelectPaintedRoom), null, defaultBindingMode: BindingMode.TwoWay);

        public SelectPaintedRoom()
        {
            InitializeComponent();
        }

        public SwipableColor Color
        {
            get => (SwipableColor)GetValue(ColorProperty);
            set
            {
                SetValue(ColorProperty, value);
                // The check mark and the overlay are also updated in OnPropertyChanged, so a bound
                // change refreshes them as well.
                this.CheckCircle.IsVisible = value != null && value.WasLiked;
                this.Overlay.IsVisible = value != null && value.WasLiked;
            }
        }

        public static readonly BindableProperty OnTappedProperty =
            BindableProperty.Create(
                "OnTapped", typeof(EventHandler), typeof(Grid), null,
                defaultBindingMode: BindingMode.TwoWay);

        public EventHandler OnTapped
        {
            get => (EventHandler)GetValue(OnTappedProperty);
            set => SetValue(OnTappedProperty, value);
        }

        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            // The base call has already run here, so the Color getter returns the new value.
            if (propertyName == ColorProperty.PropertyName)
            {
                SetImage();
                var color = Color;
                this.CheckCircle.IsVisible = color != null && color.WasLiked;
                this.Overlay.IsVisible = color != null && color.WasLiked;
            }
            else if (propertyName == OnTappedProperty.PropertyName)
            {
                // The handler value current at this moment is attached; the recognizer is added
                // each time the property changes.
                var gesture = new TapGestureRecognizer();
                gesture.Tapped += this.OnTapped;
                GestureRecognizers.Add(gesture);
            }
        }

        void SetImage()
        {
            if (Color != null)
            {
                // When the color has no image yet, ColorTools.MakeImage is called with it before
                // its ImageSource is read.
                if (Color.ImageSource == null)
                {
                    ColorTools.MakeImage(Color, 0);
                }

                DisplayedImage.Source = Color.ImageSource;
                // Fades the image to full opacity over 1500 milliseconds; the call is not awaited.
                DisplayedImage.FadeTo(1.0, 1500);
            }
            else
            {
                DisplayedImage.Source = null;
            }
        }
    }
}
