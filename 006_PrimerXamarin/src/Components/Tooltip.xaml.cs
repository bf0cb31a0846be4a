/*
 * Builds a notice box whose title, body text, page counter and two buttons are fed from the
 * control's own bindable properties. Three of those properties drive its look: Inverted picks the
 * normal or inverted colour set, ArrowPosition shows one of two arrow containers and aligns it,
 * and State tints the text and border. The constructor wires the XAML elements to the properties
 * once, and after that changes flow through property-changed callbacks that write straight to the
 * named elements. Inverted and State both set the title and body text colours, so whichever of
 * them changes last decides those colours.
 */
using System;
using System.Linq;
using Primer.Xamarin.Components.TooltipEnums;
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Tooltip : ContentView
    {
        /// <summary>
        /// InitializeComponent must run first, because the named fields such as title and
        /// primaryButton are only assigned by it; binding before it would dereference null fields.
        /// </summary>
        public Tooltip()
        {
            InitializeComponent();

            // Each binding names this control as its source, so the inner elements follow the
            // Tooltip's own properties whatever BindingContext the page gives the control.
            title.SetBinding(Label.TextProperty, new Binding(nameof(Title), source: this));
            body.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));
            // ShowPageNumbers defaults to true, so the page counter is shown from the start, with
            // both spans reading 0 until CurrentPageNumber and TotalPageNumber are set.
            pageNumber.SetBinding(IsVisibleProperty, new Binding(nameof(ShowPageNumbers), source: this));
            currentPageNumber.SetBinding(Span.TextProperty, new Binding(nameof(CurrentPageNumber), source: this));
            totalPageNumber.SetBinding(Span.TextProperty, new Binding(nameof(TotalPageNumber), source: this));
            primaryButton.SetBinding(Button.TextProperty, new Binding(nameof(PrimaryButtonText), source: this));
            secondaryButton.SetBinding(Button.TextProperty, new Binding(nameof(SecondaryButtonText), source: this));
            // The buttons run whatever Command is bound; with the default null command a tap on
            // them runs nothing.
            primaryButton.SetBinding(Button.CommandProperty, new Binding(nameof(PrimaryButtonCommand), source: this));
            secondaryButton.SetBinding(Button.CommandProperty, new Binding(nameof(SecondaryButtonCommand), source: this));
            // The close tap reaches CloseCommand only through this gesture recognizer; nothing in
            // this class hides the control when the command runs, so whoever supplies the command
            // has to handle that.
            closeTapped.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(CloseCommand), source: this));
        }

        /// <summary>
        /// Text has no change callback; it reaches the screen only through the body binding set up
        /// in the constructor.
        /// </summary>
        public static readonly BindableProperty TextProperty = BindableProperty.Create(
            propertyName: nameof(Text),
            returnType: typeof(string),
            defaultValue: string.Empty,
            declaringType: typeof(Tooltip));

        public string Text
        {
            set => SetValue(TextProperty, value);
            get => (string)GetValue(TextProperty);
        }

        /// <summary>
        /// Title drives two things: the title label's text through the binding, and the close
        /// element's visibility through OnTitleTextChange.
        /// </summary>
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(
            propertyName: nameof(Title),
            returnType: typeof(string),
            defaultValue: string.Empty,
            declaringType: typeof(Tooltip),
            propertyChanged: OnTitleTextChange);

        public string Title
        {
            set => SetValue(TitleProperty, value);
            get => (string)GetValue(TitleProperty);
        }

        /// <summary>
        /// Setting this text also shows or hides the primary button through
        /// OnPrimaryButtonTextChange, so a button with no text is hidden.
        /// </summary>
        public static readonly BindableProperty PrimaryButtonTextProperty = BindableProperty.Create(
            propertyName: nameof(PrimaryButtonText),
            returnType: typeof(string),
            defaultValue: string.Empty,
            declaringType: typeof(Tooltip),
            propertyChanged: OnPrimaryButtonTextChange);

        public string PrimaryButtonText
        {
            set => SetValue(PrimaryButtonTextProperty, value);
            get => (string)GetValue(PrimaryButtonTextProperty);
        }

        public static readonly BindableProperty SecondaryButtonTextProperty = BindableProperty.Create(
            propertyName: nameof(SecondaryButtonText),
            returnType: typeof(string),
            defaultValue: string.Empty,
            declaringType: typeof(Tooltip),
            propertyChanged: OnSecondaryButtonTextChange);

        public string SecondaryButtonText
        {
            set => SetValue(SecondaryButtonTextProperty, value);
            get => (string)GetValue(SecondaryButtonTextProperty);
        }

        /// <summary>
        /// Typed as Command rather than ICommand, so only Command objects or their subclasses fit
        /// this property and the getter's cast.
        /// </summary>
        public static readonly BindableProperty PrimaryButtonCommandProperty = BindableProperty.Create(
            propertyName: nameof(PrimaryButtonCommand),
            returnType: typeof(Command),
            defaultValue: default(Command),
            declaringType: typeof(Tooltip));

        public Command PrimaryButtonCommand
        {
            set => SetValue(PrimaryButtonCommandProperty, value);
            get => (Command)GetValue(PrimaryButtonCommandProperty);
        }

        public static readonly BindableProperty SecondaryButtonCommandProperty = BindableProperty.Create(
            propertyName: nameof(SecondaryButtonCommand),
            returnType: typeof(Command),
            defaultValue: default(Command),
            declaringType: typeof(Tooltip));

        public Command SecondaryButtonCommand
        {
            set => SetValue(SecondaryButtonCommandProperty, value);
            get => (Command)GetValue(SecondaryButtonCommandProperty);
        }

        /// <summary>
        /// Plain integers with no range check; the counter shows whatever pair is set, for example
        /// 2 and 5 fill the two spans, and nothing checks that the current page is within the
        /// total.
        /// </summary>
        public static readonly BindableProperty CurrentPageNumberProperty = BindableProperty.Create(
            propertyName: nameof(CurrentPageNumber),
            returnType: typeof(int),
            defaultValue: 0,
            declaringType: typeof(Tooltip));

        public int CurrentPageNumber
        {
            set => SetValue(CurrentPageNumberProperty, value);
            get => (int)GetValue(CurrentPageNumberProperty);
        }

        public static readonly BindableProperty TotalPageNumberProperty = BindableProperty.Create(
            propertyName: nameof(TotalPageNumber),
            returnType: typeof(int),
            defaultValue: 0,
            declaringType: typeof(Tooltip));

        public int TotalPageNumber
        {
            set => SetValue(TotalPageNumberProperty, value);
            get => (int)GetValue(TotalPageNumberProperty);
        }

        /// <summary>
        /// Only toggles the page counter's visibility; the page values keep their state while it is
        /// hidden.
        /// </summary>
        public static readonly BindableProperty ShowPageNumbersProperty = BindableProperty.Create(
            propertyName: nameof(ShowPageNumbers),
            returnType: typeof(bool),
            defaultValue: true,
            declaringType: typeof(Tooltip));

        public bool ShowPageNumbers
        {
            set => SetValue(ShowPageNumbersProperty, value);
            get => (bool)GetValue(ShowPageNumbersProperty);
        }

        /// <summary>
        /// Xamarin.Forms calls propertyChanged only when the value actually changes, so the default
        /// false runs no callback, and until Inverted is first changed the colours are whatever the
        /// XAML gives the elements.
        /// </summary>
        public static readonly BindableProperty InvertedProperty = BindableProperty.Create(
            propertyName: nameof(Inverted),
            returnType: typeof(bool),
            defaultValue: false,
            declaringType: typeof(Tooltip),
            propertyChanged: OnInvertedChange);

        public bool Inverted
        {
            set => SetValue(InvertedProperty, value);
            get => (bool)GetValue(InvertedProperty);
        }

        /// <summary>
        /// With the default None and no callback at construction, the arrows' initial visibility
        /// comes from the XAML; assigning a different value runs OnArrowPositionChange.
        /// </summary>
        public static readonly BindableProperty ArrowPositionProperty = BindableProperty.Create(
            propertyName: nameof(ArrowPosition),
            returnType: typeof(ArrowPosition),
            defaultValue: ArrowPosition.None,
            declaringType: typeof(Tooltip),
            propertyChanged: OnArrowPositionChange);

        public ArrowPosition ArrowPosition
        {
            set => SetValue(ArrowPositionProperty, value);
            get => (ArrowPosition)GetValue(ArrowPositionProperty);
        }

        /// <summary>
        /// Assigning State.Default to a fresh control does not run OnStateChange, because the value
        /// has not changed; the first tint is applied on the first real change.
        /// </summary>
        public static readonly BindableProperty StateProperty = BindableProperty.Create(
            propertyName: nameof(State),
            returnType: typeof(State),
            defaultValue: State.Default,
            declaringType: typeof(Tooltip),
            propertyChanged: OnStateChange);

        public State State
        {
            set => SetValue(StateProperty, value);
            get => (State)GetValue(StateProperty);
        }

        /// <summary>
        /// Null by default, so tapping the close element does nothing until a command is supplied.
        /// </summary>
        public static readonly BindableProperty CloseCommandProperty = BindableProperty.Create(
            propertyName: nameof(CloseCommand),
            returnType: typeof(Command),
            defaultValue: null,
            declaringType: typeof(Tooltip));

        public Command CloseCommand
        {
            set => SetValue(CloseCommandProperty, value);
            get => (Command)GetValue(CloseCommandProperty);
        }

        /// <summary>
        /// The cast expects a string or null. A null or empty title hides the close element and any
        /// other text shows it; for example, Title = "Tip" shows it and Title = "" hides it again.
        /// </summary>
        private static void OnTitleTextChange(BindableObject bindable, object oldValue, object newValue) 
        {
            if (bindable is Tooltip tooltip)
            {
                if (!string.IsNullOrEmpty((string)newValue)) 
                {
                    tooltip.close.IsVisible = true;
                } 
                else 
                {
                    tooltip.close.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Same rule as for the title: the primary button is visible exactly when its text is
        /// neither null nor empty.
        /// </summary>
        private static void OnPrimaryButtonTextChange(BindableObject bindable, object oldValue, object newValue) 
        {
            if (bindable is Tooltip tooltip)
            {
                if (!string.IsNullOrEmpty((string)newValue)) 
                {
                    tooltip.primaryButton.IsVisible = true;
                } 
                else 
                {
                    tooltip.primaryButton.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Mirrors the primary button: an empty SecondaryButtonText hides the secondary button,
        /// leaving a tooltip with one or no buttons.
        /// </summary>
        private static void OnSecondaryButtonTextChange(BindableObject bindable, object oldValue, object newValue) 
        {
            if (bindable is Tooltip tooltip)
            {
                if (!string.IsNullOrEmpty((string)newValue)) 
                {
                    tooltip.secondaryButton.IsVisible = true;
                } 
                else 
                {
                    tooltip.secondaryButton.IsVisible = false;
                }
            }
        }

        /// <summary>
        /// Switches the box, the text labels, the buttons and the arrow backgrounds between the
        /// normal and inverted colour resources; both branches touch the same elements, so toggling
        /// back and forth always ends with one complete set.
        /// </summary>
        private static void OnInvertedChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Tooltip tooltip)
            {
                // The bool arrives boxed, and this check only guards the cast below.
                if (newValue != null)
                {
                    // Only children whose exact type is PancakeView get the background colour, so
                    // subclasses and other views inside the arrow containers are left alone; the
                    // query is lazy and runs when the loops below enumerate it.
                    var bgTopViews = tooltip.topArrow.Children.Where(x => x.GetType() == typeof(PancakeView));
                    var bgBottomViews = tooltip.bottomArrow.Children.Where(x => x.GetType() == typeof(PancakeView));

                    if ((bool)newValue)
                    {
                        // The arrow pieces get the same background resource as the box, so the
                        // arrow keeps the fill of the box it points from.
                        tooltip.tooltipBox.BackgroundColor = StyleHelper.TryGetColor(StyleConstants.PmrColorBackgroundElementInverted);
                        tooltip.title.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentTextInverted);
                        tooltip.close.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentTextInverted);
                        tooltip.body.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorCoreTextInverted);
                        tooltip.pageNumber.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorCoreTextInverted);
                        // The buttons take care of their own inverted look through their Inverted
                        // property rather than having colours set here.
                        tooltip.primaryButton.Inverted = true;
                        tooltip.secondaryButton.Inverted = true;

                        foreach (View view in bgTopViews)
                        {
                            view.BackgroundColor = StyleHelper.TryGetColor(StyleConstants.PmrColorBackgroundElementInverted);
                        }

                        foreach (View view in bgBottomViews)
                        {
                            view.BackgroundColor = StyleHelper.TryGetColor(StyleConstants.PmrColorBackgroundElementInverted);
                        }
                    }
                    else
                    {
                        // Restores the normal set. The title becomes the prominent text colour
                        // here, while OnStateChange's default branch sets it to the core text
                        // colour, so the last of the two callbacks to run decides it.
                        tooltip.tooltipBox.BackgroundColor = StyleHelper.TryGetColor(StyleConstants.PmrColorBackgroundElement);
                        tooltip.title.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentText);
                        tooltip.close.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorProminentText);
                        tooltip.body.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorCoreText);
                        tooltip.pageNumber.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorCoreText);
                        tooltip.primaryButton.Inverted = false;
                        tooltip.secondaryButton.Inverted = false;

                        foreach (View view in bgTopViews)
                        {
                            view.BackgroundColor = StyleHelper.TryGetColor(StyleConstants.PmrColorBackgroundElement);
                        }

                        foreach (View view in bgBottomViews)
                        {
                            view.BackgroundColor = StyleHelper.TryGetColor(StyleConstants.PmrColorBackgroundElement);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only one arrow is visible at a time: each case shows one container, hides the other and
        /// aligns the visible one to start, center or end. Example: CenterBottom hides topArrow,
        /// shows bottomArrow and centers it.
        /// </summary>
        private static void OnArrowPositionChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Tooltip tooltip)
            {
                // The value is turned into text and parsed back into ArrowPosition; if parsing
                // fails nothing is changed and the arrows stay as they were.
                if (newValue != null && Enum.TryParse(newValue.ToString(), out ArrowPosition newResult))
                {
                    switch (newResult)
                    {
                        case ArrowPosition.LeftTop:
                            tooltip.topArrow.IsVisible = true;
                            tooltip.bottomArrow.IsVisible = false;
                            tooltip.topArrow.HorizontalOptions = LayoutOptions.Start;
                            break;

                        case ArrowPosition.CenterTop:
                            tooltip.topArrow.IsVisible = true;
                            tooltip.bottomArrow.IsVisible = false;
                            tooltip.topArrow.HorizontalOptions = LayoutOptions.Center;
                            break;

                        case ArrowPosition.RightTop:
                            tooltip.topArrow.IsVisible = true;
                            tooltip.bottomArrow.IsVisible = false;
                            tooltip.topArrow.HorizontalOptions = LayoutOptions.End;
                            break;

                        case ArrowPosition.LeftBottom:
                            tooltip.topArrow.IsVisible = false;
                            tooltip.bottomArrow.IsVisible = true;
                            tooltip.bottomArrow.HorizontalOptions = LayoutOptions.Start;
                            break;

                        case ArrowPosition.CenterBottom:
                            tooltip.topArrow.IsVisible = false;
                            tooltip.bottomArrow.IsVisible = true;
                            tooltip.bottomArrow.HorizontalOptions = LayoutOptions.Center;
                            break;

                        case ArrowPosition.RightBottom:
                            tooltip.topArrow.IsVisible = false;
                            tooltip.bottomArrow.IsVisible = true;
                            tooltip.bottomArrow.HorizontalOptions = LayoutOptions.End;
                            break;

                        // None and any value without a case of its own hide both arrows, leaving a
                        // plain box.
                        default:
                            tooltip.topArrow.IsVisible = false;
                            tooltip.bottomArrow.IsVisible = false;
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// Error and Success tint the title, the body and a new border of thickness 1 with the
        /// matching colour; every other state restores the core text colour and the table border
        /// colour. Each call builds a fresh Border that replaces the previous one.
        /// </summary>
        private static void OnStateChange(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is Tooltip tooltip)
            {
                // As in OnArrowPositionChange, a value that fails the round trip through its name
                // leaves the current colours unchanged.
                if (newValue != null && Enum.TryParse(newValue.ToString(), out State newResult))
                {
                    switch (newResult)
                    {
                        // These text colours overwrite those set by OnInvertedChange. A later
                        // change of Inverted sets them back to the normal or inverted set and
                        // drops the error tint from the title and body, while the border keeps its
                        // error colour because OnInvertedChange never touches the border.
                        case State.Error:
                            tooltip.title.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorError);
                            tooltip.body.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorError);
                            tooltip.tooltipBox.Border = new Border
                            {
                                Color = StyleHelper.TryGetColor(StyleConstants.PmrColorError),
                                Thickness = 1,
                            };
                            break;

                        case State.Success:
                            tooltip.title.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorSuccess);
                            tooltip.body.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorSuccess);
                            tooltip.tooltipBox.Border = new Border
                            {
                                Color = StyleHelper.TryGetColor(StyleConstants.PmrColorSuccess),
                                Thickness = 1,
                            };
                            break;

                        // Also reached for State.Default, so setting Default after Error or
                        // Success clears the tint; the border keeps thickness 1 and only its
                        // colour changes.
                        default:
                            tooltip.title.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorCoreText);
                            tooltip.body.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorCoreText);
                            tooltip.tooltipBox.Border = new Border
                            {
                                Color = StyleHelper.TryGetColor(StyleConstants.PmrColorTableBorder),
                                Thickness = 1,
                            };
                            break;
                    }
                }
            }
        }
    }
}
