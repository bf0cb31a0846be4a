using System;
using System.Diagnostics.CodeAnalysis;
using System.Threading.Tasks;
using Primer.Xamarin.Constants;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Components
{
    public partial class AccordionPanel : ContentView
    {

        private uint _animationDuration;

        public event EventHandler<EventArgs> OnOpened;

        public uint AnimationDuration { get => _animationDuration; set => _animationDuration = value; }

        public AccordionPanel()
        {
            InitializeComponent();

            // AnimationDuration is still 0 here, so the panel starts collapsed with no visible
            // animation.
            Close();
            AnimationDuration = 250;
            // This matches the property's default, so IsOpenChanged does not fire and Close is not
            // run a second time.
            IsOpen = false;
        }

        #region bindable properties
        public static readonly BindableProperty PanelHeaderProperty =
            BindableProperty.Create("PanelHeader", typeof(View), typeof(AccordionPanel), null, defaultBindingMode: BindingMode.OneWay);

        public View PanelHeader
        {
            get => (View)GetValue(PanelHeaderProperty);
            set => SetValue(PanelHeaderProperty, value);
        }

        public static readonly BindableProperty PanelBodyProperty =
          BindableProperty.Create("PanelBody", typeof(View), typeof(AccordionPanel), null, defaultBindingMode: BindingMode.OneWay);

        public View PanelBody
        {
            get => (View)GetValue(PanelBodyProperty);
            set => SetValue(PanelBodyProperty, value);
        }

        public static readonly BindableProperty IsOpenProperty =
          BindableProperty.Create("IsOpen", typeof(bool), typeof(AccordionPanel), false, BindingMode.TwoWay, propertyChanged: IsOpenChanged);

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }
        #endregion

        #region private methods
        /// <summary>
        /// This is async void, so callers cannot await it. Open and Close can overlap if IsOpen
        /// toggles quickly.
        /// </summary>
        private async void Close()
        {
            await Task.WhenAll
            (
                _accContent.TranslateTo(0, -20, AnimationDuration),
                _indicatorContainer.RotateTo(0, AnimationDuration),
                _accContent.FadeTo(0, 50, Easing.SinIn)
            );
            // The body is hidden only after the slide and fade finish, so the animation stays
            // visible.
            _accContent.IsVisible = false;
        }

        private async void Open()
        {
            // The body must be visible before animating, or the slide and fade would not be seen.
            _accContent.IsVisible = true;

            await Task.WhenAll
            (
                _accContent.TranslateTo(0, 0, AnimationDuration),
                _indicatorContainer.RotateTo(90, AnimationDuration),
                _accContent.FadeTo(30, 50, Easing.SinIn)
            );
        }

        private void TitleTapped(object sender, EventArgs e)
        {
            // Setting IsOpen runs IsOpenChanged synchronously, so the animation starts before
            // OnOpened is raised.
            IsOpen = !IsOpen;

            // OnOpened is raised only from a tap, not when IsOpen changes through a binding.
            if (IsOpen)
                OnOpened?.Invoke(this, e);
        }

        private static void IsOpenChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable != null && newValue != null)
            {
                AccordionPanel panel = (AccordionPanel)bindable;

                // panel.IsOpen already holds newValue at this point.
                if (!panel.IsOpen)
                {
                    //Is Closed (IsOpen = false).
                    VisualStateManager.GoToState(panel, "Closed");
                    panel.Close();
                }
                else
                {
                    //Is Open (IsOpen = true).
                    VisualStateManager.GoToState(panel, "Open");
                    panel.Open();
                }
            }

        }
        #endregion
    }
}
