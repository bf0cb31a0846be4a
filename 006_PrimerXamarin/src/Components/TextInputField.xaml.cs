/*
 * Wraps a labelled Entry in a reusable view that adds an optional required marker, an info button,
 * a tappable icon, a note line and a character counter. The view's bindable properties are bound
 * one by one to the XAML child controls in the constructor, so values set by a page flow into
 * those controls. Static change callbacks react to a few properties: they toggle the label, swap
 * colours when the view is disabled, compose a required-field note and refresh the counter. Taps
 * and text edits are raised both as events and as bound commands, and each text change also
 * recomputes the counter.
 */
using System;
using Primer.Xamarin.Helpers;
using GALMEZA.SYMETEC.MobileApp.ColorPoc.Behaviors;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Primer.Xamarin.Constants;

namespace Primer.Xamarin.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class TextInputField : ContentView
    {
        #region Bindable Properties

        public static readonly BindableProperty LabelProperty =
            BindableProperty.Create(nameof(Label), typeof(string), typeof(TextInputField), string.Empty, BindingMode.OneWay, propertyChanged: HandleLabelPropertyChanged);

        public static readonly BindableProperty HideLabelProperty =
            BindableProperty.Create(nameof(HideLabel), typeof(bool), typeof(TextInputField), false, BindingMode.OneWay, propertyChanged: HandleHideLabelPropertyChanged);

        /// <summary>
        /// TwoWay, so typing in the inner entry, which is bound to Text in the constructor, writes
        /// back to Text and to whatever a page has bound to it.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(TextInputField), string.Empty, BindingMode.TwoWay);

        public static readonly BindableProperty PlaceholderTextProperty =
            BindableProperty.Create(nameof(PlaceholderText), typeof(string), typeof(TextInputField), string.Empty, BindingMode.OneWay);

        /// <summary>
        /// A new command also refreshes the counter, but UpdateCountText skips the refresh when the
        /// command is set to null.
        /// </summary>
        public static readonly BindableProperty TextChangedCommandProperty =
            BindableProperty.Create(nameof(TextChangedCommand), typeof(Command), typeof(TextInputField), null, BindingMode.OneWay, propertyChanged: UpdateCountText);

        public static readonly BindableProperty ShowInfoButtonProperty =
            BindableProperty.Create(nameof(ShowInfoButton), typeof(bool), typeof(TextInputField), false);

        public static readonly BindableProperty InfoButtonCommandProperty =
            BindableProperty.Create(nameof(InfoButtonCommand), typeof(Command), typeof(TextInputField), null);

        public static readonly BindableProperty EntryIconNameProperty =
            BindableProperty.Create(nameof(EntryIconName), typeof(string), typeof(TextInputField), string.Empty);

        public static readonly BindableProperty ShowEntryIconProperty =
            BindableProperty.Create(nameof(ShowEntryIcon), typeof(bool), typeof(TextInputField), false);

        public static readonly BindableProperty EntryIconCommandProperty =
            BindableProperty.Create(nameof(EntryIconCommand), typeof(Command), typeof(TextInputField), null);

        public static readonly BindableProperty ShowFieldNoteProperty =
            BindableProperty.Create(nameof(ShowFieldNote), typeof(bool), typeof(TextInputField), false);

        public static readonly BindableProperty ShowFieldNoteCountProperty =
            BindableProperty.Create(nameof(ShowFieldNoteCount), typeof(bool), typeof(TextInputField), false);

        public static readonly BindableProperty FieldNoteProperty =
            BindableProperty.Create(nameof(FieldNote), typeof(string), typeof(TextInputField), string.Empty);

        /// <summary>
        /// The default is read through StyleHelper once, when the type is initialised, not once for
        /// each field.
        /// </summary>
        public static readonly BindableProperty FieldNoteColorProperty =
            BindableProperty.Create(nameof(FieldNoteColor), typeof(Color), typeof(TextInputField), StyleHelper.TryGetColor(StyleConstants.PmrColorInputLabel));

        /// <summary>
        /// A local IsEnabled property whose callback pushes the state down to the child controls
        /// one by one and swaps their colours.
        /// </summary>
        public static readonly BindableProperty IsEnabledProperty =
            BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(TextInputField), true, BindingMode.OneWay, propertyChanged: HandleIsEnabledPropertyChanged);

        public static readonly BindableProperty KeyboardProperty =
            BindableProperty.Create(nameof(Keyboard), typeof(Keyboard), typeof(TextInputField), Keyboard.Default);

        /// <summary>
        /// The default int.MaxValue makes the counter read "0/2147483647" for an empty entry until
        /// a real limit is set; changes here also redraw the counter.
        /// </summary>
        public static readonly BindableProperty MaxLengthProperty =
            BindableProperty.Create(nameof(MaxLength), typeof(int), typeof(TextInputField), int.MaxValue, BindingMode.OneWay, propertyChanged: UpdateCountText);

        public static readonly BindableProperty IsPasswordProperty =
            BindableProperty.Create(nameof(IsPassword), typeof(bool), typeof(TextInputField), false);

        public static readonly BindableProperty IsRequiredProperty =
            BindableProperty.Create(nameof(IsRequired), typeof(bool), typeof(SelectField), false, BindingMode.OneWay, propertyChanged: HandleIsRequiredPropertyChanged);

        #endregion

        #region Public Properties

        public string Label
        {
            get => (string)GetValue(LabelProperty);
            set => SetValue(LabelProperty, value);
        }

        public bool HideLabel
        {
            get => (bool)GetValue(HideLabelProperty);
            set => SetValue(HideLabelProperty, value);
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public string PlaceholderText
        {
            get => (string)GetValue(PlaceholderTextProperty);
            set => SetValue(PlaceholderTextProperty, value);
        }

        public Command TextChangedCommand
        {
            get => (Command)GetValue(TextChangedCommandProperty);
            set => SetValue(TextChangedCommandProperty, value);
        }

        public string EntryIconName
        {
            get => (string)GetValue(EntryIconNameProperty);
            set => SetValue(EntryIconNameProperty, value);
        }

        public bool ShowEntryIcon
        {
            get => (bool)GetValue(ShowEntryIconProperty);
            set => SetValue(ShowEntryIconProperty, value);
        }

        public Command EntryIconCommand
        {
            get => (Command)GetValue(EntryIconCommandProperty);
            set => SetValue(EntryIconCommandProperty, value);
        }

        public bool ShowInfoButton
        {
            get => (bool)GetValue(ShowInfoButtonProperty);
            set => SetValue(ShowInfoButtonProperty, value);
        }

        public Command InfoButtonCommand
        {
            get => (Command)GetValue(InfoButtonCommandProperty);
            set => SetValue(InfoButtonCommandProperty, value);
        }

        public bool ShowFieldNote
        {
            get => (bool)GetValue(ShowFieldNoteProperty);
            set => SetValue(ShowFieldNoteProperty, value);
        }

        public bool ShowFieldNoteCount
        {
            get => (bool)GetValue(ShowFieldNoteCountProperty);
            set => SetValue(ShowFieldNoteCountProperty, value);
        }

        public string FieldNote
        {
            get => (string)GetValue(FieldNoteProperty);
            set => SetValue(FieldNoteProperty, value);
        }

        public Color FieldNoteColor
        {
            get => (Color)GetValue(FieldNoteColorProperty);
            set => SetValue(FieldNoteColorProperty, value);
        }

        public bool IsEnabled
        {
            get => (bool)GetValue(IsEnabledProperty);
            set => SetValue(IsEnabledProperty, value);
        }

        public Keyboard Keyboard
        {
            get => (Keyboard)GetValue(KeyboardProperty);
            set => SetValue(KeyboardProperty, value);
        }

        public int MaxLength
        {
            get => (int)GetValue(MaxLengthProperty);
            set => SetValue(MaxLengthProperty, value);
        }

        public bool IsPassword
        {
            get => (bool)GetValue(IsPasswordProperty);
            set => SetValue(IsPasswordProperty, value);
        }

        public bool IsRequired
        {
            get => (bool)GetValue(IsRequiredProperty);
            set => SetValue(IsRequiredProperty, value);
        }

        #endregion

        public event EventHandler<EventArgs> EntryIconTapped;
        public event EventHandler<EventArgs> InfoButtonTapped;
        public event EventHandler<EventArgs> TextChanged;

        /// <summary>
        /// Colours captured just before the view is disabled, so that re-enabling can put back
        /// whatever the controls showed before.
        /// </summary>
        Color enabledLabelColor, enabledRequiredLabelColor, enabledNoteCountColor;

        public TextInputField()
        {
            // The named child controls exist only after this call, so every binding and handler
            // below depends on it running first.
            InitializeComponent();

            // Binding the properites defined in the .xaml after InitializeComponent is called
            fieldLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, new Binding(nameof(Label), source: this));
            fieldRequiredLabel.SetBinding(IsVisibleProperty, new Binding(nameof(IsRequired), source: this));
            infoButton.SetBinding(IsVisibleProperty, new Binding(nameof(ShowInfoButton), source: this));
            entry.SetBinding(Entry.PlaceholderProperty, new Binding(nameof(PlaceholderText), source: this));
            entry.SetBinding(Entry.TextProperty, new Binding(nameof(Text), source: this));
            entry.SetBinding(Entry.KeyboardProperty, new Binding(nameof(Keyboard), source: this));
            entry.SetBinding(Entry.MaxLengthProperty, new Binding(nameof(MaxLength), source: this));
            entry.SetBinding(Entry.IsPasswordProperty, new Binding(nameof(IsPassword), source: this));
            entryIcon.SetBinding(global::Xamarin.Forms.Label.TextProperty, new Binding(nameof(EntryIconName), source: this));
            entryIcon.SetBinding(IsVisibleProperty, new Binding(nameof(ShowEntryIcon), source: this));
            fieldNote.SetBinding(IsVisibleProperty, new Binding(nameof(ShowFieldNote), source: this));
            fieldNote.SetBinding(global::Xamarin.Forms.Label.TextProperty, new Binding(nameof(FieldNote), source: this));
            fieldNote.SetBinding(global::Xamarin.Forms.Label.TextColorProperty, new Binding(nameof(FieldNoteColor), source: this));
            fieldNoteCount.SetBinding(IsVisibleProperty, new Binding(nameof(ShowFieldNoteCount), source: this));

            // Text changes reach two places: entry_TextChanged, which updates the counter and
            // re-raises the event, and the behavior below, which runs TextChangedCommand.
            entry.TextChanged += entry_TextChanged;
            var tcBehavior = new EventToCommandBehavior()
            {
                EventName = nameof(entry.TextChanged)
            };
            tcBehavior.SetBinding(EventToCommandBehavior.CommandProperty, new Binding(nameof(TextChangedCommand), source: this));
            entry.Behaviors.Add(tcBehavior);

            // The recognizer raises its Tapped event, which is forwarded as InfoButtonTapped, and
            // also runs the bound InfoButtonCommand, so a page may use either one.
            var iBTapped = new TapGestureRecognizer();
            iBTapped.Tapped += infoButton_Tapped;
            iBTapped.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(InfoButtonCommand), source: this));
            infoButton.GestureRecognizers.Add(iBTapped);

            var eITapped = new TapGestureRecognizer();
            eITapped.Tapped += entryIcon_Tapped;
            eITapped.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(EntryIconCommand), source: this));
            entryIcon.GestureRecognizers.Add(eITapped);
        }

        #region Property Changed Handlers

        /// <summary>
        /// A required note includes the label text, so when the label changes on a required field
        /// the note is composed again. If IsRequired was set while Label was still empty, the note
        /// was stored as a space plus the required text. That pattern lets SetIsRequiredProperties
        /// replace it once the label arrives.
        /// </summary>
        static void HandleLabelPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TextInputField field && newValue != null)
            {
                if (field.IsRequired)
                {
                    field.SetIsRequiredProperties(true);
                }
            }
        }

        /// <summary>
        /// HideLabel is applied by setting the label's visibility directly rather than through a
        /// binding, and the value is inverted, so true hides it.
        /// </summary>
        static void HandleHideLabelPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TextInputField field && newValue != null)
            {
                field.fieldLabel.IsVisible = !(bool)newValue;
            }
        }

        /// <summary>
        /// Bindable change callbacks run only when the value actually changes. Because the default
        /// is true, the enabled branch runs only after an earlier disable, and by then the saved
        /// colours have been filled in.
        /// </summary>
        static void HandleIsEnabledPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TextInputField field && newValue != null)
            {
                var isEnabled = (bool)newValue;
                if (!isEnabled)
                {
                    // Saved before the disabled colour overwrites them. Disabling twice in a row
                    // is not possible, because the callback does not fire when the value stays
                    // false.
                    field.enabledLabelColor = field.fieldLabel.TextColor;
                    field.enabledRequiredLabelColor = field.fieldRequiredLabel.TextColor;
                    field.enabledNoteCountColor = field.fieldNoteCount.TextColor;
                    field.fieldLabel.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorDisabledLabel);
                    field.fieldRequiredLabel.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorDisabledLabel);
                    field.infoButton.IsEnabled = false;
                    field.entry.IsEnabled = false;
                    field.entryIcon.IsEnabled = false;
                    field.fieldNote.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorDisabledLabel);
                    field.fieldNoteCount.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorDisabledLabel);
                }
                else
                {
                    field.fieldLabel.TextColor = field.enabledLabelColor;
                    field.fieldRequiredLabel.TextColor = field.enabledRequiredLabelColor;
                    field.infoButton.IsEnabled = true;
                    field.entry.IsEnabled = true;
                    field.entryIcon.IsEnabled = true;
                    // The note colour is bound again to FieldNoteColor instead of taking a saved
                    // colour. Setting TextColor directly while disabled replaced the original
                    // binding, and binding again also picks up any note colour set meanwhile, such
                    // as the error colour from SetIsRequiredProperties.
                    field.fieldNote.SetBinding(global::Xamarin.Forms.Label.TextColorProperty, new Binding(nameof(FieldNoteColor), source: field));
                    field.fieldNoteCount.TextColor = field.enabledNoteCountColor;
                }
            }
        }

        static void HandleIsRequiredPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TextInputField field && newValue != null)
            {
                field.SetIsRequiredProperties((bool)newValue);
            }
        }

        /// <summary>
        /// When turned on, this writes the note and error colour only if the note is empty or is
        /// the placeholder form built while the label was empty. A custom note keeps its text but
        /// still turns to the error colour. For example, with Label "Name" and a required text of
        /// "required", the note becomes "Name required". When turned off, any note is cleared,
        /// custom ones included, and the default input-label colour returns.
        /// </summary>
        void SetIsRequiredProperties(bool isRequired)
        {
            if (isRequired)
            {
                if (string.IsNullOrEmpty(FieldNote) || FieldNote == $" {Config.Instance.IsRequiredText}")
                {
                    FieldNote = Label + " " + Config.Instance.IsRequiredText;
                }
                FieldNoteColor = StyleHelper.TryGetColor(StyleConstants.PmrColorError);
            }
            else
            {
                FieldNote = string.Empty;
                FieldNoteColor = StyleHelper.TryGetColor(StyleConstants.PmrColorInputLabel);
            }
        }

        /// <summary>
        /// Shared by TextChangedCommand and MaxLength. It ignores the new value and simply redraws
        /// the counter from the current state.
        /// </summary>
        static void UpdateCountText(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is TextInputField field && newValue != null)
            {
                field.SetCountText();
            }
        }

        #endregion

        #region Events

        void infoButton_Tapped(object sender, EventArgs e)
        {
            InfoButtonTapped?.Invoke(this, e);
        }

        void entryIcon_Tapped(object sender, EventArgs e)
        {
            EntryIconTapped?.Invoke(this, e);
        }

        /// <summary>
        /// The sender passed on here is the inner Entry, not this view, unlike the two tap handlers
        /// above, which pass this.
        /// </summary>
        void entry_TextChanged(object sender, EventArgs e)
        {
            SetCountText();

            // Bubbling up the event
            TextChanged?.Invoke(sender, e);
        }

        #endregion

        #region Set Label Helpers

        /// <summary>
        /// Builds the counter as "current/max", for example 5 typed characters with MaxLength 20
        /// gives "5/20". It can run from a property callback before InitializeComponent has created
        /// entry, hence the null-conditional access.
        /// </summary>
        void SetCountText()
        {
            var textCount = 0;
            // If entry or its Text is null, the lifted comparison with null is false, so the count
            // stays 0. Otherwise any length, including 0, passes because it is always above -1.
            if (entry?.Text?.Length > -1)
            {
                textCount = entry.Text.Length;
            }
            fieldNoteCount.Text = textCount + "/" + MaxLength;
        }

        #endregion
    }
}
