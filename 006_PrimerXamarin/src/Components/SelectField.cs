/*
 * A labelled drop-down field for Xamarin.Forms that wraps a Picker together with a label, a
 * required marker, an info button and a note line. The constructor binds each inner control to one
 * of the field's own bindable properties. Static change handlers apply what bindings cannot:
 * hiding the label, late binding of the selection, the disabled look, and the note shown for
 * required fields. Picker selection changes and info-button taps are re-raised as the field's own
 * events, with the field as sender.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using Xamarin.Forms;

namespace Primer.Xamarin.Components
{
    public partial class SelectField : ContentView
    {
        public static readonly BindableProperty LabelProperty = BindableProperty.Create(nameof(Label), typeof(string), typeof(SelectField), string.Empty, BindingMode.OneWay, propertyChanged: HandleLabelPropertyChanged);
        public static readonly BindableProperty HideLabelProperty = BindableProperty.Create(nameof(HideLabel), typeof(bool), typeof(SelectField), false, BindingMode.OneWay, propertyChanged: HandleHideLabelPropertyChanged);
        public static readonly BindableProperty PickerTitleProperty = BindableProperty.Create(nameof(PickerTitle), typeof(string), typeof(SelectField), string.Empty, BindingMode.OneWay);
        public static readonly BindableProperty ItemsProperty = BindableProperty.Create(nameof (Items), typeof(IEnumerable), typeof(SelectField), new List<string>(), BindingMode.OneWay, propertyChanged: HandleItemsPropertyChanged);
        /// <summary>
        /// TwoWay, so a choice made in the inner picker flows back out to whatever is bound here;
        /// -1 means nothing is selected.
        /// </summary>
        public static readonly BindableProperty SelectedIndexProperty = BindableProperty.Create(nameof(SelectedIndex), typeof(int), typeof(SelectField), -1, BindingMode.TwoWay);
        public static readonly BindableProperty SelectedItemProperty = BindableProperty.Create(nameof(SelectedItem), typeof(object), typeof(SelectField), string.Empty, BindingMode.TwoWay);
        public static readonly BindableProperty ShowInfoButtonProperty = BindableProperty.Create(nameof(ShowInfoButton), typeof(bool), typeof(SelectField), false, BindingMode.OneWay);
        public static readonly BindableProperty InfoButtonCommandProperty = BindableProperty.Create(nameof(InfoButtonCommand), typeof(Command), typeof(SelectField), default(Command), BindingMode.OneWay);
        public static readonly BindableProperty ShowFieldNoteProperty = BindableProperty.Create(nameof(ShowFieldNote), typeof(bool), typeof(SelectField), false, BindingMode.OneWay);
        public static readonly BindableProperty FieldNoteProperty = BindableProperty.Create(nameof(FieldNote), typeof(string), typeof(SelectField), string.Empty, BindingMode.OneWay);
        public static readonly BindableProperty FieldNoteColorProperty = BindableProperty.Create(nameof(FieldNoteColor), typeof(Color), typeof(TextInputField), StyleHelper.TryGetColor(StyleConstants.PmrColorInputLabel), BindingMode.OneWay);
        /// <summary>
        /// Its change handler applies the value to each inner control one by one, because it is not
        /// a single switch for the whole view.
        /// </summary>
        public static readonly BindableProperty IsEnabledProperty = BindableProperty.Create(nameof(IsEnabled), typeof(bool), typeof(SelectField), true, BindingMode.OneWay, propertyChanged: HandleIsEnabledPropertyChanged);
        public static readonly BindableProperty IsRequiredProperty = BindableProperty.Create(nameof(IsRequired), typeof(bool), typeof(SelectField), false, BindingMode.OneWay, propertyChanged: HandleIsRequiredPropertyChanged);

        public event EventHandler<EventArgs> SelectedIndexChanged;
        public event EventHandler<EventArgs> InfoButtonTapped;

        /// <summary>
        /// Hold the label colors captured when the field is disabled, so that re-enabling can put
        /// them back.
        /// </summary>
        Color enabledLabelColor;
        Color enabledRequiredLabelColor;

        public SelectField()
        {
            InitializeComponent();

            // Every binding uses source: this, so the inner controls follow this view's own
            // properties rather than the inherited BindingContext.
            fieldLabel.SetBinding(global::Xamarin.Forms.Label.TextProperty, new Binding("Label", source: this));
            fieldRequiredLabel.SetBinding(VisualElement.IsVisibleProperty, new Binding("IsRequired", source: this));

            infoButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowInfoButton", source: this));
            infoButton.SetBinding(Button.CommandProperty, new Binding("InfoButtonCommand", source: this));
            fieldNote.SetBinding(VisualElement.IsVisibleProperty, new Binding("ShowFieldNote", source: this));
            fieldNote.SetBinding(global::Xamarin.Forms.Label.TextProperty, new Binding("FieldNote", source: this));
            fieldNote.SetBinding(global::Xamarin.Forms.Label.TextColorProperty, new Binding("FieldNoteColor", source: this));

            picker.SetBinding(Picker.ItemsSourceProperty, new Binding("Items", source: this));
            picker.SetBinding(Picker.TitleProperty, new Binding("PickerTitle", source: this));

            // Tapping the icon focuses the picker, so the icon opens the same selection as tapping
            // the picker itself.
            TapGestureRecognizer pickerIconGestureRecognizer = new TapGestureRecognizer();
            pickerIconGestureRecognizer.Command = new Command(() => { picker.Focus(); });
            pickerIcon.GestureRecognizers.Add(pickerIconGestureRecognizer);
        }

        public string Label
        {
            get { return (string)GetValue(LabelProperty); }
            set { SetValue(LabelProperty, value); }
        }

        public bool HideLabel
        {
            get { return (bool)GetValue(HideLabelProperty); }
            set { SetValue(HideLabelProperty, value); }
        }

        public string PickerTitle
        {
            get { return (string)GetValue(PickerTitleProperty); }
            set { SetValue(PickerTitleProperty, value); }
        }

        public IEnumerable Items
        {
            get { return (IEnumerable)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        public int SelectedIndex
        {
            get { return (int)GetValue(SelectedIndexProperty); }
            set { SetValue(SelectedIndexProperty, value); }
        }

        public object SelectedItem
        {
            get { return GetValue(SelectedItemProperty); }
            set { SetValue(SelectedItemProperty, value); }
        }

        public bool ShowInfoButton
        {
            get { return (bool)GetValue(ShowInfoButtonProperty); }
            set { SetValue(ShowInfoButtonProperty, value); }
        }

        public Command InfoButtonCommand
        {
            get { return (Command)GetValue(InfoButtonCommandProperty); }
            set { SetValue(InfoButtonCommandProperty, value); }
        }

        public bool ShowFieldNote
        {
            get { return (bool)GetValue(ShowFieldNoteProperty); }
            set { SetValue(ShowFieldNoteProperty, value); }
        }

        public string FieldNote
        {
            get { return (string)GetValue(FieldNoteProperty); }
            set { SetValue(FieldNoteProperty, value); }
        }

        public Color FieldNoteColor
        {
            get { return (Color)GetValue(FieldNoteColorProperty); }
            set { SetValue(FieldNoteColorProperty, value); }
        }

        public bool IsEnabled
        {
            get { return (bool)GetValue(IsEnabledProperty); }
            set { SetValue(IsEnabledProperty, value); }
        }

        public bool IsRequired
        {
            get { return (bool)GetValue(IsRequiredProperty); }
            set { SetValue(IsRequiredProperty, value); }
        }

        #region Handlers

        static void HandleLabelPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // Acts only while IsRequired is true, so a generated required note can be rebuilt from
            // the new label text.
            var selectField = bindable as SelectField;
            if (selectField != null && newValue != null)
            {
                if (selectField.IsRequired)
                {
                    selectField.SetIsRequiredProperties(true);
                }
            }
        }

        static void HandleHideLabelPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var selectField = bindable as SelectField;
            if (selectField != null && newValue != null)
            {
                // Only the main label is hidden; the required marker's visibility stays bound to
                // IsRequired.
                selectField.fieldLabel.IsVisible = !(bool)newValue;
            }
        }

        static void HandleItemsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var selectField = bindable as SelectField;
            if (selectField != null && newValue != null)
            {
                // The selection bindings are attached only once a non-null Items value arrives,
                // after ItemsSource has been bound in the constructor. Each later Items change
                // replaces both bindings.
                selectField.picker.SetBinding(Picker.SelectedIndexProperty, new Binding("SelectedIndex", source: selectField));
                selectField.picker.SetBinding(Picker.SelectedItemProperty, new Binding("SelectedItem", source: selectField));
            }
        }

        static void HandleIsEnabledPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var selectField = bindable as SelectField;
            // A change to false recolors the labels from style resources and disables each inner
            // control, so the Disabled visual states in the XAML take effect. A change to true
            // restores them.
            if (selectField != null && newValue != null && (bool)newValue == false)
            {
                // The current colors are saved before being overwritten, so the enabled branch
                // restores whatever color the label had, not a fixed style value.
                selectField.enabledLabelColor = selectField.fieldLabel.TextColor;
                selectField.enabledRequiredLabelColor = selectField.fieldRequiredLabel.TextColor;
                selectField.fieldLabel.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorDisabledLabel);
                selectField.fieldRequiredLabel.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorDisabledLabel);
                selectField.infoButton.IsEnabled = false;
                selectField.picker.IsEnabled = false;
                selectField.pickerIcon.IsEnabled = false;
                selectField.fieldNote.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorDisabledLabel);
            }
            else if (selectField != null && newValue != null)
            {
                // Restores the colors saved on the last change to false. Because the property
                // defaults to true, this branch runs only after a change to false.
                selectField.fieldLabel.TextColor = selectField.enabledLabelColor;
                selectField.fieldRequiredLabel.TextColor = selectField.enabledRequiredLabelColor;
                selectField.infoButton.IsEnabled = true;
                selectField.picker.IsEnabled = true;
                selectField.pickerIcon.IsEnabled = true;
                // The note color was assigned directly while disabled. Re-creating the binding
                // makes the note follow FieldNoteColor again.
                selectField.fieldNote.SetBinding(global::Xamarin.Forms.Label.TextColorProperty, new Binding("FieldNoteColor", source: selectField));
            }
        }

        static void HandleIsRequiredPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var selectField = bindable as SelectField;
            if (selectField != null && newValue != null)
            {
                // This is the single place that builds or clears the required note; the Label
                // handler reuses it.
                selectField.SetIsRequiredProperties((bool)newValue);
            }
        }

        /// <summary>
        /// Builds the note and its color for the required state. When it is off, the note is
        /// cleared entirely, including any custom text.
        /// </summary>
        void SetIsRequiredProperties(bool isRequired)
        {
            if (isRequired)
            {
                if (string.IsNullOrEmpty(FieldNote) || FieldNote == (" " + Config.Instance.IsRequiredText))
                {
                    FieldNote = Label + " " + Config.Instance.IsRequiredText;
                }
                // The error color is applied even when a custom note is kept.
                FieldNoteColor = StyleHelper.TryGetColor(StyleConstants.PmrColorError);
            }
            else
            {
                FieldNote = string.Empty;
                FieldNoteColor = StyleHelper.TryGetColor(StyleConstants.PmrColorInputLabel);
            }
        }

        void picker_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Re-raises the picker's event with this field as sender, so subscribers do not see
            // the inner picker.
            SelectedIndexChanged?.Invoke(this, e);
        }

        void infoButton_Tapped(object sender, EventArgs e)
        {
            // Forwards the info button tap with this field as sender; InfoButtonCommand is bound
            // to the button separately.
            InfoButtonTapped?.Invoke(this, e);
        }

        #endregion
    }
}
