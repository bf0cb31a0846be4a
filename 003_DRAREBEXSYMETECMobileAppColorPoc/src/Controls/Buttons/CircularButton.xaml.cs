/*
 * A button kept circular by one bindable diameter: each change to the diameter sets the button's
 * height and width to that value and its corner radius to half of it, rounded to an integer.
 */
using System;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Buttons
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CircularButton : Xamarin.Forms.Button
    {
        #region Properties

        public static BindableProperty DiameterProperty = BindableProperty.Create(nameof(Diameter), typeof(double), typeof(Xamarin.Forms.Button), 80.00, BindingMode.TwoWay, propertyChanged: HandleDiameterPropertyChanged);

        public double Diameter
        {
            get => (double)GetValue(DiameterProperty);
            set
            {
                if (value != Diameter)
                {
                    SetValue(DiameterProperty, value); // triggers change
                }
            }
        }

        private static void HandleDiameterPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The handler works on any Button, and the null check skips bindables that are not
            // buttons.
            var button = (bindable as Xamarin.Forms.Button);
            if (button != null)
            {
                button.HeightRequest = (double)newValue;
                button.WidthRequest = (double)newValue;
                // Convert.ToInt32 rounds halves to even, so a diameter of 45 gives 22.5 and a
                // radius of 22, while 80 gives 40.
                button.CornerRadius = Convert.ToInt32((double)newValue / 2.0);
            }
        }

        #endregion Properties

        #region Constructor

        public CircularButton()
        {
            InitializeComponent();
        }

        #endregion Constructor
    }
}
