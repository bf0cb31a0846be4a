/*
 * Builds a tappable color swatch that shows one to three colored segments, plus a label, an
 * optional caption and an action button. The constructor builds the XAML tree and binds child
 * elements to the swatch's own bindable properties. It then applies the initial size, variant and
 * layout, and adds tap recognizers for the whole control, the label area and the action button.
 * After that, property-changed callbacks route each new value into static Set* helpers that change
 * visibility, colors and dimensions of named XAML elements. A tap on the main recognizer either
 * toggles IsSelected or raises Tapped, depending on IsSelectable.
 */
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ColorSwatch : ContentView
    {
        /// <summary>
        /// Kept as a field so the HasGestures callback can remove and re-add this same instance;
        /// the other two recognizers made in the constructor are locals and are never detached.
        /// </summary>
        TapGestureRecognizer _TapGestureRecognizer;
        
        #region Events

        /// <summary>
        /// Tapped Event
        /// </summary>
        public event EventHandler<EventArgs> Tapped;

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        public ColorSwatch()
        {
            // Must run first: it creates the named elements (textLabelStacked, captionLabel,
            // circleViewGrid and so on) that every later line in the constructor touches.
            InitializeComponent();
            
            // The main recognizer covers the whole control; a TapGestureRecognizer both executes
            // its bound Command and raises Tapped, so one tap runs Command and then
            // TapGesture_Tapped.
            _TapGestureRecognizer = new TapGestureRecognizer();
            // The source is this control rather than the BindingContext, so Command follows the
            // swatch's own property even when the page's BindingContext is a view model.
            _TapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Command), source: this));
            _TapGestureRecognizer.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(CommandParameter), source: this));
            // Subscribing here routes every tap through TapGesture_Tapped, which decides between
            // selection toggling and raising the public Tapped event.
            _TapGestureRecognizer.Tapped += TapGesture_Tapped;
            // Added here because HasGestures defaults to true and its callback only runs when the
            // value changes.
            GestureRecognizers.Add(_TapGestureRecognizer);
            
            // Both labels share Text; which one is seen is decided by SetBehavior and HideLabel,
            // not by these bindings.
            textLabelStacked.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            textLabelInline.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            captionLabel.SetBinding(Label.TextProperty, new Binding(nameof(Caption), source: this));
            actionItem.SetBinding(Button.IconNameProperty, new Binding(nameof(IconName), source: this));
            // ShowCaption defaults to false, so the caption stays hidden unless a caller turns it
            // on.
            captionLabel.SetBinding(Label.IsVisibleProperty, new Binding(nameof(ShowCaption), source: this));
            // IsSelected drives the selection marker's visibility, so toggling it in
            // TapGesture_Tapped shows or hides selectedView with no further code.
            selectedView.SetBinding(SelectedElement.IsVisibleProperty, new Binding(nameof(IsSelected), source: this));
            
            // Property-changed callbacks do not fire for default values, so the default Size,
            // Variant and Behavior are applied by hand here; without these calls the XAML's own
            // visibility and dimensions would stay in place.
            SetSwatchSize(this, Size);
            SetVariant(this, Variant);
            SetBehavior(this, Behavior);

            //Add the tap gesture to the tapArea in order to create a clickable area around the label,
            //in order the user to be able to click either on the label or on the Items
            var tapAreaTapGesture = new TapGestureRecognizer();
            // This recognizer sits on tapArea, so a tap on the label area runs Command too; it has
            // no Tapped handler, so it never toggles IsSelected or raises Tapped.
            tapAreaTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Command), source: this));
            // Passes the same CommandParameter as the main recognizer, so a tap on the label area
            // and a tap elsewhere reach Command with the same argument.
            tapAreaTapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(CommandParameter), source: this));
            tapArea.GestureRecognizers.Add(tapAreaTapGesture);

            //Add the tap gesture to the actionItem if it is present
            var actionItemTapGesture = new TapGestureRecognizer();
            // The action button runs ActionCommand, a separate command from Command. This
            // recognizer stays attached even when HideActionItem hides the button or HasGestures
            // is false.
            actionItemTapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(ActionCommand), source: this));
            actionItemTapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(ActionCommandParameter), source: this));
            // This recognizer is not switched by HasGestures, which only affects
            // _TapGestureRecognizer.
            actionItem.GestureRecognizers.Add(actionItemTapGesture);

            // The return value is ignored; when the key is missing, paddingValue is null.
            Application.Current.Resources.TryGetValue("pmr-padding-color-swatch", out var paddingValue);

            // Convert.ToInt32(null) returns 0, so a missing resource sets the padding column and
            // row to 0. A value that cannot be converted throws, and the empty catch leaves the
            // grid's XAML definitions as they were.
            try
            {
                int padding = Convert.ToInt32(paddingValue);
                // Replaces only the second column and second row of circleViewGrid. Example: a
                // resource value of 4 gives column 1 a width of 4 and row 1 a height of 4.
                circleViewGrid.ColumnDefinitions[1] = new ColumnDefinition { Width = padding };
                circleViewGrid.RowDefinitions[1] = new RowDefinition { Height = padding };
            }
            catch { }
        }

        #endregion

        #region Bindable Properties

        /// <summary>
        /// Plain bound text with no callback; the constructor's bindings push it into both text
        /// labels.
        /// </summary>
        public static readonly BindableProperty TextProperty =
            BindableProperty.Create(nameof(Text), typeof(string), typeof(ColorSwatch), string.Empty, BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the Text
        /// </summary>
        public string Text
        {
            get { return (string)GetValue(TextProperty); }
            set { SetValue(TextProperty, value); }
        }

        public static readonly BindableProperty CaptionProperty =
            BindableProperty.Create(nameof(Caption), typeof(string), typeof(ColorSwatch), string.Empty, BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the Caption
        /// </summary>
        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

        /// <summary>
        /// Flows to actionItem's IconNameProperty through the constructor binding.
        /// </summary>
        public static readonly BindableProperty IconNameProperty =
            BindableProperty.Create(nameof(IconName), typeof(string), typeof(Button), string.Empty, BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the IconName
        /// </summary>
        public string IconName
        {
            get { return (string)GetValue(IconNameProperty); }
            set { SetValue(IconNameProperty, value); }
        }

        /// <summary>
        /// Its callback writes the IsVisible of both text labels, which SetBehavior also writes, so
        /// whichever runs last decides what is shown.
        /// </summary>
        public static readonly BindableProperty HideLabelProperty =
            BindableProperty.Create(nameof(HideLabel), typeof(bool), typeof(ColorSwatch), false, BindingMode.OneWay, propertyChanged: HandleHideLabelPropertyChanged);

        /// <summary>
        /// Gets or sets the HideLabel
        /// </summary>
        public bool HideLabel
        {
            get { return (bool)GetValue(HideLabelProperty); }
            set { SetValue(HideLabelProperty, value); }
        }
        
        /// <summary>
        /// Default false keeps the action button visible; the callback only inverts the bool onto
        /// actionItem.IsVisible.
        /// </summary>
        public static readonly BindableProperty HideActionItemProperty =
            BindableProperty.Create(nameof(HideActionItem), typeof(bool), typeof(ColorSwatch), false, BindingMode.OneWay, propertyChanged: HandleHideActionItemPropertyChanged);
        
        public bool HideActionItem
        {
            get { return (bool)GetValue(HideActionItemProperty); }
            set { SetValue(HideActionItemProperty, value); }
        }

        public static readonly BindableProperty ShowCaptionProperty =
            BindableProperty.Create(nameof(ShowCaption), typeof(bool), typeof(ColorSwatch), false, BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the ShowCaption
        /// </summary>
        public bool ShowCaption
        {
            get { return (bool)GetValue(ShowCaptionProperty); }
            set { SetValue(ShowCaptionProperty, value); }
        }

        /// <summary>
        /// The backing property is typed IEnumerable while the accessor casts to
        /// IEnumerable&lt;Color&gt;, so values read through Items must hold Colors.
        /// </summary>
        public static readonly BindableProperty ItemsProperty =
            BindableProperty.Create(nameof(Items), typeof(IEnumerable), typeof(ColorSwatch), default(IEnumerable), BindingMode.OneWay, propertyChanged: HandleItemsPropertyChanged);

        /// <summary>
        /// Gets or sets the items
        /// </summary>
        public IEnumerable<Color> Items
        {
            get { return (IEnumerable<Color>)GetValue(ItemsProperty); }
            set { SetValue(ItemsProperty, value); }
        }

        /// <summary>
        /// Typed as the concrete Xamarin.Forms Command rather than ICommand, so a bound value must
        /// be a Command or a subclass.
        /// </summary>
        public static readonly BindableProperty CommandProperty =
            BindableProperty.Create(nameof(Command), typeof(Command), typeof(ColorSwatch), default(Command), BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the Command
        /// </summary>
        public Command Command
        {
            get { return (Command)GetValue(CommandProperty); }
            set { SetValue(CommandProperty, value); }
        }

        public static readonly BindableProperty CommandParameterProperty =
            BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ColorSwatch), default(object), BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the CommandParameter
        /// </summary>
        public object CommandParameter
        {
            get { return (object)GetValue(CommandParameterProperty); }
            set { SetValue(CommandParameterProperty, value); }
        }

        public static readonly BindableProperty ActionCommandProperty =
            BindableProperty.Create(nameof(ActionCommand), typeof(Command), typeof(ColorSwatch), default(Command), BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the ActionCommand
        /// </summary>
        public Command ActionCommand
        {
            get { return (Command)GetValue(ActionCommandProperty); }
            set { SetValue(ActionCommandProperty, value); }
        }

        public static readonly BindableProperty ActionCommandParameterProperty =
            BindableProperty.Create(nameof(ActionCommandParameter), typeof(object), typeof(ColorSwatch), default(object), BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the ActionCommandParameter
        /// </summary>
        public object ActionCommandParameter
        {
            get { return (object)GetValue(ActionCommandParameterProperty); }
            set { SetValue(ActionCommandParameterProperty, value); }
        }
        
        /// <summary>
        /// Changed internally by TapGesture_Tapped when IsSelectable is true, and bound one way
        /// onto selectedView.IsVisible.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty =
            BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(ColorSwatch), false, BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the IsSelected
        /// </summary>
        public bool IsSelected
        {
            get { return (bool)GetValue(IsSelectedProperty); }
            set { SetValue(IsSelectedProperty, value); }
        }

        /// <summary>
        /// Variant only controls how many color segments and separators are visible; the colors
        /// themselves come from Items.
        /// </summary>
        public static readonly BindableProperty VariantProperty =
            BindableProperty.Create(nameof(Variant), typeof(ColorSwatchEnums.Variant), typeof(ColorSwatch), ColorSwatchEnums.Variant.OneColor, BindingMode.OneWay, propertyChanged: HandleVariantPropertyChanged);

        /// <summary>
        /// Gets or sets the Variant (how many color pickers you need to display)
        /// </summary>
        public ColorSwatchEnums.Variant Variant
        {
            get { return (ColorSwatchEnums.Variant)GetValue(VariantProperty); }
            set { SetValue(VariantProperty, value); }
        }

        private static void HandleVariantPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var colorSwatch = bindable as ColorSwatch;
            // newValue is the enum itself, so ToString gives its name, which TryParse turns back
            // into the same member; a null or non-parsing value leaves the layout unchanged.
            if (colorSwatch != null && newValue != null && Enum.TryParse<ColorSwatchEnums.Variant>(newValue.ToString(), out var variant))
            {
                SetVariant(colorSwatch, variant);
            }
        }

        static void SetVariant(ColorSwatch colorSwatch, ColorSwatchEnums.Variant variant)
        {
            // The default label shares the OneColor branch, so any value not matched by a case
            // shows a single segment.
            switch (variant)
            {
                case ColorSwatchEnums.Variant.OneColor:
                default:
                    colorSwatch.firstColor.IsVisible = true;
                    colorSwatch.secondColor.IsVisible = false;
                    colorSwatch.thirdColor.IsVisible = false;
                    colorSwatch.twoColorsSeparator.IsVisible = false;
                    colorSwatch.threeColorsSeparator.IsVisible = false;
                    break;
                case ColorSwatchEnums.Variant.TwoColor:
                    colorSwatch.firstColor.IsVisible = true;
                    colorSwatch.secondColor.IsVisible = true;
                    colorSwatch.thirdColor.IsVisible = false;
                    // With two colors only twoColorsSeparator appears; ThreeColor turns both
                    // separators on.
                    colorSwatch.twoColorsSeparator.IsVisible = true;
                    colorSwatch.threeColorsSeparator.IsVisible = false;
                    break;
                case ColorSwatchEnums.Variant.ThreeColor:
                    colorSwatch.firstColor.IsVisible = true;
                    colorSwatch.secondColor.IsVisible = true;
                    colorSwatch.thirdColor.IsVisible = true;
                    colorSwatch.twoColorsSeparator.IsVisible = true;
                    colorSwatch.threeColorsSeparator.IsVisible = true;
                    break;
            }
        }

        static void HandleHideActionItemPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var colorSwatch = bindable as ColorSwatch;
            if (colorSwatch != null && newValue != null)
            {
                // Visibility is the inverse of the flag: HideActionItem = true gives IsVisible =
                // false.
                colorSwatch.actionItem.IsVisible = !(bool)newValue;
            }
        }

        static void HandleHideLabelPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var colorSwatch = bindable as ColorSwatch;
            if (colorSwatch != null && newValue != null)
            {
                // Setting HideLabel back to false makes both labels visible whatever the Behavior
                // is. A later SetBehavior call restores textLabelStacked's visibility, but it
                // toggles the inline container rather than textLabelInline.
                colorSwatch.textLabelStacked.IsVisible = !(bool)newValue;
                colorSwatch.textLabelInline.IsVisible = !(bool)newValue;
            }
        }

        static void HandleItemsPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var colorSwatch = bindable as ColorSwatch;
            // A null Items value is ignored, so the previously shown colors stay on the segments.
            if (colorSwatch != null && newValue != null)
            {
                var items = (IEnumerable<Color>)newValue;

                if (items != null)
                {
                    // Each segment takes the item at its index. ElementAtOrDefault returns
                    // default(Color) for a missing index, so two items color the first two
                    // segments and give the third default(Color); items past the third are
                    // ignored.
                    colorSwatch.firstColor.BackgroundColor = items.ElementAtOrDefault(0);
                    colorSwatch.secondColor.BackgroundColor = items.ElementAtOrDefault(1);
                    colorSwatch.thirdColor.BackgroundColor = items.ElementAtOrDefault(2);
                }
            }
        }

        /// <summary>
        /// The default is evaluated once, when the type is first used: tablets get Small, other
        /// idioms get Default.
        /// </summary>
        public static readonly BindableProperty SizeProperty =
            BindableProperty.Create(nameof(Size), typeof(ColorSwatchEnums.Size), typeof(ColorSwatch), (Device.Idiom.Equals(TargetIdiom.Tablet) ? ColorSwatchEnums.Size.Small : ColorSwatchEnums.Size.Default), BindingMode.OneWay, propertyChanged: HandleSizePropertyChanged);

        /// <summary>
        /// Gets or sets the Size (the default depends on the device idiom)
        /// </summary>
        public ColorSwatchEnums.Size Size
        {
            get { return (ColorSwatchEnums.Size)GetValue(SizeProperty); }
            set { SetValue(SizeProperty, value); }
        }

        static void HandleSizePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var colorSwatch = bindable as ColorSwatch;
            // Same round trip as the Variant callback: the enum's name is parsed back into a Size,
            // and a failed parse makes no change.
            if (colorSwatch != null && newValue != null && Enum.TryParse<ColorSwatchEnums.Size>(newValue.ToString(), out var size))
            {
                SetSwatchSize(colorSwatch, size);
            }
        }

        static void SetSwatchSize(ColorSwatch colorSwatch, ColorSwatchEnums.Size size)
        {
            // Each case reads height, width, corner radius and caption style from named style
            // resources through StyleHelper. A Size value matched by no case changes nothing.
            switch (size)
            {
                case ColorSwatchEnums.Size.Default:
                    SetHeightAndWidth(colorSwatch, 
                        height: StyleHelper.TryGetValue<int>(StyleConstants.PmrHeightColorSwatchDefault),
                        width: StyleHelper.TryGetValue<int>(StyleConstants.PmrWidthColorSwatchDefault));

                    colorSwatch.circleView.CornerRadius = StyleHelper.TryGetValue<CornerRadius>(StyleConstants.PmrCornerRadiusColorSwatch);
                    colorSwatch.captionLabel.Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeCoreText);
                    colorSwatch.actionItem.Size = ButtonEnums.Size.Default;
                    break;
                
                // XSmall uses its own corner radius and the small caption style, and it does not
                // set actionItem.Size, so the button keeps the size set by the previous Size
                // value.
                case ColorSwatchEnums.Size.XSmall:
                    SetHeightAndWidth(colorSwatch,
                        height: StyleHelper.TryGetValue<int>(StyleConstants.PmrHeightColorSwatchXSmall),
                        width: StyleHelper.TryGetValue<int>(StyleConstants.PmrWidthColorSwatchXSmall));

                    colorSwatch.circleView.CornerRadius = StyleHelper.TryGetValue<CornerRadius>(StyleConstants.PmrCornerRadiusColorSwatchXSmall);
                    colorSwatch.captionLabel.Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeCoreTextSmall);
                    break;
                
                // Small differs from Default only in its dimension keys and in giving the action
                // button ButtonEnums.Size.Small.
                case ColorSwatchEnums.Size.Small:
                    SetHeightAndWidth(colorSwatch,
                        height: StyleHelper.TryGetValue<int>(StyleConstants.PmrHeightColorSwatchSmall),
                        width: StyleHelper.TryGetValue<int>(StyleConstants.PmrWidthColorSwatchSmall));
                    
                    colorSwatch.circleView.CornerRadius = StyleHelper.TryGetValue<CornerRadius>(StyleConstants.PmrCornerRadiusColorSwatch);
                    colorSwatch.captionLabel.Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeCoreText);
                    colorSwatch.actionItem.Size = ButtonEnums.Size.Small;
                    break;
                
                // Large uses its own height and width but the same corner radius, caption style
                // and button size as Default.
                case ColorSwatchEnums.Size.Large:
                    SetHeightAndWidth(colorSwatch,
                        height: StyleHelper.TryGetValue<int>(StyleConstants.PmrHeightColorSwatchLarge),
                        width: StyleHelper.TryGetValue<int>(StyleConstants.PmrWidthColorSwatchLarge));
                    
                    colorSwatch.circleView.CornerRadius = StyleHelper.TryGetValue<CornerRadius>(StyleConstants.PmrCornerRadiusColorSwatch);
                    colorSwatch.captionLabel.Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeCoreText);
                    colorSwatch.actionItem.Size = ButtonEnums.Size.Default;
                    break;
            }
        }

        /// <summary>
        /// Only the circle grid gets a requested size; the label area and the control itself are
        /// left to layout.
        /// </summary>
        static void SetHeightAndWidth(ColorSwatch colorSwatch, int height, int width)
        {
            colorSwatch.circleViewGrid.HeightRequest = height;
            colorSwatch.circleViewGrid.WidthRequest = width;
        }

        /// <summary>
        /// Defaults to Stacked, which the constructor applies through SetBehavior.
        /// </summary>
        public static readonly BindableProperty BehaviorProperty =
            BindableProperty.Create(nameof(Behavior), typeof(ColorSwatchEnums.Behavior), typeof(ColorSwatch), ColorSwatchEnums.Behavior.Stacked, BindingMode.OneWay, propertyChanged: HandleBehaviorPropertyChanged);

        /// <summary>
        /// Gets or sets the Behavior (Stacked or Inline)
        /// </summary>
        public ColorSwatchEnums.Behavior Behavior
        {
            get { return (ColorSwatchEnums.Behavior)GetValue(BehaviorProperty); }
            set { SetValue(BehaviorProperty, value); }
        }

        static void HandleBehaviorPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var colorSwatch = bindable as ColorSwatch;
            // Parses the Behavior enum's name back into the enum; null or unparsable values leave
            // the layout as it is.
            if (colorSwatch != null && newValue != null && Enum.TryParse<ColorSwatchEnums.Behavior>(newValue.ToString(), out var behavior))
            {
                SetBehavior(colorSwatch, behavior);
            }
        }

        static void SetBehavior(ColorSwatch colorSwatch, ColorSwatchEnums.Behavior behavior) 
        {
            // Unknown values fall into the Stacked branch through default.
            switch (behavior)
            {
                case ColorSwatchEnums.Behavior.Stacked:
                // Stacked does not touch HorizontalOptions, so a Start alignment set by an earlier
                // Inline stays in place after switching back.
                default:
                    colorSwatch.textLabelStacked.IsVisible = true;
                    // The stacked layout hides the whole inline container rather than only
                    // textLabelInline.
                    colorSwatch.textAreaInline.IsVisible = false;
                    break;

                case ColorSwatchEnums.Behavior.Inline:
                    // Inline sets the control to Start alignment so the swatch and its inline text
                    // sit together at the leading edge instead of stretching.
                    colorSwatch.HorizontalOptions = LayoutOptions.Start;
                    colorSwatch.textLabelStacked.IsVisible = false;
                    colorSwatch.textAreaInline.IsVisible = true;
                    break;
            }
        }

        /// <summary>
        /// Only read by TapGesture_Tapped; changing it has no callback and takes effect on the next
        /// tap.
        /// </summary>
        public static readonly BindableProperty IsSelectableProperty =
            BindableProperty.Create(nameof(IsSelectable), typeof(bool), typeof(ColorSwatch), false, BindingMode.OneWay);

        /// <summary>
        /// Gets or sets the IsSelectable
        /// </summary>
        public bool IsSelectable
        {
            get { return (bool)GetValue(IsSelectableProperty); }
            set { SetValue(IsSelectableProperty, value); }
        }

        /// <summary>
        /// Defaults to true to match the constructor, which has already attached
        /// _TapGestureRecognizer.
        /// </summary>
        public static readonly BindableProperty HasGesturesProperty =
            BindableProperty.Create(nameof(HasGestures), typeof(bool), typeof(ColorSwatch), true, BindingMode.OneWay, propertyChanged: HandleHasGesturesPropertyChanged);

        public bool HasGestures
        {
            get => (bool)GetValue(HasGesturesProperty);
            set => SetValue(HasGesturesProperty, value);
        }

        static void HandleHasGesturesPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            var colorSwatch = bindable as ColorSwatch;
            if (colorSwatch != null && newValue != null)
            {
                // Only the main recognizer is removed, so with HasGestures false, taps on tapArea
                // still run Command and taps on actionItem still run ActionCommand; no tap raises
                // Tapped or toggles IsSelected.
                if (!(bool)newValue)
                {
                    colorSwatch.GestureRecognizers.Remove(colorSwatch._TapGestureRecognizer);
                }
                else
                {
                    // The callback only runs when the value changes, so setting true again while
                    // it is already true does not add a second copy.
                    colorSwatch.GestureRecognizers.Add(colorSwatch._TapGestureRecognizer);
                }
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Called after the main recognizer has already executed Command, so Command runs on every
        /// tap whichever branch follows.
        /// </summary>
        public void TapGesture_Tapped(object sender, EventArgs e)
        {
            // Selection and the Tapped event exclude each other: a selectable swatch never raises
            // Tapped.
            if (IsSelectable)
            {
                // Each tap flips the state, so two taps in a row return to unselected; the
                // constructor's binding updates selectedView.
                IsSelected = !IsSelected;
            }
            else
            {
                // sender is the tap recognizer, not the ColorSwatch, so handlers that need the
                // control must capture it themselves. The null-conditional skips the call when
                // there are no subscribers.
                Tapped?.Invoke(sender, e);
            }
        }

        #endregion
    }
}
