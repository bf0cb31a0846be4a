/*
 * Implements a toast view whose message area (messaging) and optional action button (actionBtn)
 * take their content from the Toast's own bindable properties, through bindings set up in the
 * constructor. Styling is pushed imperatively instead: changes to State, Inverted and HideIcon run
 * static callbacks that write colours, icon and state straight onto the named child views and the
 * pancakeView container. Those callbacks look colours up by key through StyleHelper.TryGetColor.
 * State and Inverted both write the same background, border, text and icon colours, so whichever
 * callback ran last decides the look. A tap on the action button is passed on to subscribers
 * through the ActionTapped event.
 */
using System;
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Toast : ContentView
    {
        /// <summary>
        /// InitializeComponent must run first because it creates the named children messaging,
        /// actionBtn and pancakeView, which every binding and callback below writes to.
        /// </summary>
        public Toast()
        {
            InitializeComponent();

            // Each binding uses this control as its source, so the children follow the Toast's own
            // properties rather than the BindingContext inherited from the page.
            messaging.SetBinding(Messaging.TextProperty, new Binding("Text", source: this));

            messaging.SetBinding(Messaging.IconNameProperty, new Binding("IconName", source: this));

            // The button's visibility follows HasAction, which defaults to false, so the button
            // stays hidden until HasAction is set to true.
            actionBtn.SetBinding(IsVisibleProperty, new Binding("HasAction", source: this));
            actionBtn.SetBinding(Button.CommandProperty, new Binding("ActionCommand", source: this));
            actionBtn.SetBinding(Button.TextProperty, new Binding("ActionText", source: this));
            actionBtn.SetBinding(Button.IconNameProperty, new Binding("ActionIconName", source: this));
            
            // The gesture recognizer is attached to the action button in addition to the button's
            // own Command binding; its Tapped handler is what raises ActionTapped.
            var tapGesture = new TapGestureRecognizer();
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Command", source: this));
            tapGesture.Tapped += TapGesture_Tapped;
            actionBtn.GestureRecognizers.Add(tapGesture);
        }

        /// <summary>
        /// Forwards the original sender, which is the action button rather than this Toast,
        /// together with the tap's event arguments.
        /// </summary>
        private void TapGesture_Tapped(object sender, EventArgs e)
        {
            ActionTapped?.Invoke(sender, e);
        }

        /// <summary>
        /// Every property here is declared TwoWay, so by default a XAML binding to it also writes
        /// changes back to the source.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(Toast), string.Empty, BindingMode.TwoWay);
        /// <summary>
        /// Identifier for the IconName bindable property.
        /// </summary>
        public static readonly BindableProperty IconNameProperty =
            BindableProperty.Create(nameof(IconName), typeof(string), typeof(Toast), string.Empty, BindingMode.TwoWay);

        /// <summary>
        /// Identifier for the HideIcon bindable property.
        /// </summary>
        public static readonly BindableProperty HideIconProperty =
            BindableProperty.Create(nameof(HideIcon), typeof(bool), typeof(Toast), false, BindingMode.TwoWay, propertyChanged: OnHideIconChange);
        
        /// <summary>
        /// Defaults to Neutral. The change callback runs only when the value actually changes, so a
        /// new Toast keeps the look defined in its XAML until State is set to another value.
        /// </summary>
        public static readonly BindableProperty StateProperty =
            BindableProperty.Create(nameof(State), typeof(ToastEnums.State), typeof(Toast), ToastEnums.State.Neutral, BindingMode.TwoWay, propertyChanged: OnStateChange);
        
        /// <summary>
        /// Has a visible effect only while State is Neutral; see OnInvertedChange.
        /// </summary>
        public static readonly BindableProperty InvertedProperty =
            BindableProperty.Create(nameof(Inverted), typeof(bool), typeof(Toast), false, BindingMode.TwoWay, propertyChanged: OnInvertedChange);

        public static readonly BindableProperty HasActionProperty =
            BindableProperty.Create(nameof(HasAction), typeof(bool), typeof(Toast), false, BindingMode.TwoWay);

        public static readonly BindableProperty ActionCommandProperty =
            BindableProperty.Create(nameof(ActionCommand), typeof(Command), typeof(Toast), null, BindingMode.TwoWay);


        public static readonly BindableProperty ActionTextProperty =
            BindableProperty.Create(nameof(ActionText), typeof(string), typeof(Toast), string.Empty, BindingMode.TwoWay);

        public static readonly BindableProperty ActionIconNameProperty =
            BindableProperty.Create(nameof(ActionIconName), typeof(string), typeof(Button), string.Empty, BindingMode.TwoWay);


        /// <summary>
        /// Raised from TapGesture_Tapped each time the action button is tapped, alongside whatever
        /// command the button itself executes.
        /// </summary>
        public event EventHandler<EventArgs> ActionTapped;
        
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string IconName
        {
            get => (string)GetValue(IconNameProperty);
            set => SetValue(IconNameProperty, value);
        }

        public bool HideIcon
        {
            get => (bool)GetValue(HideIconProperty);
            set => SetValue(HideIconProperty, value);
        }
        
        public ToastEnums.State State
        {
            get => (ToastEnums.State)GetValue(StateProperty);
            set => SetValue(StateProperty, value);
        }

        public bool Inverted
        {
            get => (bool)GetValue(InvertedProperty);
            set => SetValue(InvertedProperty, value);
        }
        
        public bool HasAction
        {
            get => (bool)GetValue(HasActionProperty);
            set => SetValue(HasActionProperty, value);
        }

        public Command ActionCommand
        {
            get => (Command)GetValue(ActionCommandProperty);
            set => SetValue(ActionCommandProperty, value);
        }
        
        public string ActionText
        {
            get => (string)GetValue(ActionTextProperty);
            set => SetValue(ActionTextProperty, value);
        }

        public string ActionIconName
        {
            get => (string)GetValue(ActionIconNameProperty);
            set => SetValue(ActionIconNameProperty, value);
        }

        /// <summary>
        /// Inverts the flag: HideIcon true sets ShowIcon false on the message view, and HideIcon
        /// false shows the icon again.
        /// </summary>
        private static void OnHideIconChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Toast control)
            {
                control.messaging.ShowIcon = !((bool)newValue);
            }
        }

        /// <summary>
        /// Maps the toast state onto the message view and the container. For each state it picks a
        /// matching set of background, border and icon colour keys, while the text colour key is
        /// the same in all four cases.
        /// </summary>
        private static void OnStateChange(BindableObject bindable, object oldValue, object newValue)
        {
            // The new value is turned into text and parsed back into the enum. The view is left
            // unchanged if the value does not parse, if the bindable is not a Toast, or if the
            // enum value has no case below.
            if (bindable is Toast control && Enum.TryParse(newValue.ToString(), out ToastEnums.State state))
                switch (state)
                {
                    // Neutral sets the icon glyph directly on the message view, instead of
                    // assigning a MessagingEnums state as the other cases do.
                    case ToastEnums.State.Neutral:
                        control.messaging.IconName = "\uE002";
                        control.pancakeView.BackgroundColor = StyleHelper.TryGetColor(StyleConstants.PmrColorBackgroundToastNeutral);
                        control.pancakeView.Border.Color = StyleHelper.TryGetColor(StyleConstants.PmrColorBorderToastNeutral);
                        control.messaging.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentText);
                        control.messaging.IconColor = StyleHelper.TryGetColor(StyleConstants.PmrColorIconTextToastNeutral);
                        break;
                    // Warning, Success and Error do not set IconName here; they assign the
                    // corresponding MessagingEnums state to the message view and then apply the
                    // matching toast colours.
                    case ToastEnums.State.Warning:
                        control.messaging.State = MessagingEnums.State.Warning;
                        control.pancakeView.BackgroundColor = StyleHelper.TryGetColor(StyleConstants.PmrColorBackgroundToastWarning);
                        control.pancakeView.Border.Color = StyleHelper.TryGetColor(StyleConstants.PmrColorBorderToastWarning);
                        control.messaging.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentText);
                        control.messaging.IconColor = StyleHelper.TryGetColor(StyleConstants.PmrColorIconTextToastWarning);
                        break;
                    case ToastEnums.State.Success:
                        control.messaging.State = MessagingEnums.State.Success;
                        control.pancakeView.BackgroundColor = StyleHelper.TryGetColor(StyleConstants.PmrColorBackgroundToastSuccess);
                        control.pancakeView.Border.Color = StyleHelper.TryGetColor(StyleConstants.PmrColorBorderToastSuccess);
                        control.messaging.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentText);
                        control.messaging.IconColor = StyleHelper.TryGetColor(StyleConstants.PmrColorIconTextToastSuccess);
                        break;
                    case ToastEnums.State.Error:
                        control.messaging.State = MessagingEnums.State.Error;
                        control.pancakeView.BackgroundColor = StyleHelper.TryGetColor(StyleConstants.PmrColorBackgroundToastError);
                        control.pancakeView.Border.Color = StyleHelper.TryGetColor(StyleConstants.PmrColorBorderToastError);
                        control.messaging.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentText);
                        control.messaging.IconColor = StyleHelper.TryGetColor(StyleConstants.PmrColorIconTextToastError);
                        break;
                }
        }

        /// <summary>
        /// Switches the container and message view between the inverted palette and the plain
        /// background and border palette, and passes the flag on to the action button.
        /// </summary>
        private static void OnInvertedChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Toast control)
            {
                // Guards the bool cast below; a null new value changes nothing.
                if (newValue is null)
                    return;

                // Colours for Warning, Success and Error are left alone, so with a non-neutral
                // State, Inverted has no visible effect. A later change of State to Neutral
                // applies the neutral toast colours from OnStateChange, not the inverted ones.
                if (control.State != ToastEnums.State.Neutral)
                    return;

                // In the inverted palette the border uses the same colour key as the background,
                // and the text and icon share one inverted text colour.
                if ((bool)newValue)
                {
                    control.pancakeView.BackgroundColor = StyleHelper.TryGetColor(StyleConstants.PmrColorBackgroundElementInverted);
                    control.pancakeView.Border.Color = StyleHelper.TryGetColor(StyleConstants.PmrColorBackgroundElementInverted);
                    control.messaging.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentTextInverted);
                    control.messaging.IconColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentTextInverted);
                    control.messaging.IconName = "\uE002";
                    control.actionBtn.Inverted = true;
                }
                else
                {
                    // The non-inverted branch uses the general background and border colour keys
                    // rather than the toast-specific neutral keys that OnStateChange applies.
                    control.pancakeView.BackgroundColor = StyleHelper.TryGetColor(StyleConstants.PmrColorBackground);
                    control.pancakeView.Border.Color = StyleHelper.TryGetColor(StyleConstants.PmrColorBorder);
                    control.messaging.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentText);
                    control.messaging.IconColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentText);
                    control.messaging.IconName = "\uE002";
                    control.actionBtn.Inverted = false;
                }
            }
        }
    }
}
