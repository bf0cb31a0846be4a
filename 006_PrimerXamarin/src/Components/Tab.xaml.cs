/*
 * A tab control built on Grid whose label text, underline visibility, selected colors, tap command
 * and label style all follow bindable properties set on the control itself. The constructor binds
 * the named label and underline to this instance's Text and Selected, adds data triggers that
 * recolor them while Selected is true, and attaches a tap recognizer that forwards Command and
 * CommandParameter. Changing Size swaps the label style through a static property-changed
 * callback. Colors, padding and styles are looked up from shared resources by key through
 * StyleHelper.
 */
using Primer.Xamarin.Components.TabEnums;
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Size = Primer.Xamarin.Components.TabEnums.Size;

namespace Primer.Xamarin.Components
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class Tab : Grid
	{
		// Bindable Property for Text:
		public static readonly BindableProperty TextProperty =
			BindableProperty.Create(
			nameof(Text),
			typeof(string),
			typeof(Tab),
			string.Empty);

		public string Text
		{
			get => (string)GetValue(TextProperty);
			set => SetValue(TextProperty, value);
		}

		// Bindable Property for Content:
		public static readonly BindableProperty ContentProperty =
			BindableProperty.Create(
			nameof(Content),
			typeof(string),
			typeof(Tab),
			(string)null);

		public string Content
		{
			get => (string)GetValue(ContentProperty);
			set => SetValue(ContentProperty, value);
		}

		// Bindable Property for Command:
		public static readonly BindableProperty CommandProperty =
			BindableProperty.Create(
			nameof(Command),
			typeof(Command),
			typeof(Tab),
			(Command)null);

		public Command Command
		{
			get => (Command)GetValue(CommandProperty);
			set => SetValue(CommandProperty, value);
		}

		// Bindable Property for CommandParameter:
		public static readonly BindableProperty CommandParameterProperty =
			BindableProperty.Create(
			nameof(CommandParameter),
			typeof(string),
			typeof(Tab),
			(string)null);

		public string CommandParameter
		{
			get => (string)GetValue(CommandParameterProperty);
			set => SetValue(CommandParameterProperty, value);
		}

		/// <summary>
		/// Drives both the underline's visibility and the selected colors of the label and
		/// underline.
		/// </summary>
		public static readonly BindableProperty SelectedProperty =
			BindableProperty.Create(
				nameof(Selected),
				typeof(bool),
				typeof(Tab),
				false);

		/// <summary>
		/// Determines if the Tab is currently selected or not.
		/// </summary>
		public bool Selected
		{
			get { return (bool)GetValue(SelectedProperty); }
			set { SetValue(SelectedProperty, value); }
		}

		// Bindable Property for Size:
		public static readonly BindableProperty SizeProperty =
			BindableProperty.Create(
				nameof(Size),
				typeof(Size),
				typeof(Tab),
				Size.Default,
				propertyChanged: (bindable, oldValue, newValue) =>
				{
					// Xamarin.Forms raises this only when the value actually changes, so the
					// initial Default value never reaches OnSizeChange.
					OnSizeChange(bindable, oldValue, newValue);
				});

		/// <summary>
		/// Determines the size of the Tab via specific font styles.
		/// </summary>
		public Size Size
		{
			get { return (Size)GetValue(SizeProperty); }
			set { SetValue(SizeProperty, value); }
		}

		public Tab()
		{
			InitializeComponent();
			// The binding source is this control, not the BindingContext, so the label tracks Text
			// no matter what context a parent page supplies.
			label.SetBinding(Label.TextProperty, new Binding("Text", BindingMode.OneWay, null, null, null, this));
			// The underline is hidden while unselected; the underline trigger only supplies its
			// color once it is shown.
			underline.SetBinding(IsVisibleProperty, new Binding("Selected", BindingMode.OneWay, null, null, null, this));
			// Trigger colors are read from resources once here, so later resource changes do not
			// reach an existing tab.
			SetUpUnderlineTrigger();
			SetUpLabelTrigger();
			TapGestureRecognizer tgr = new TapGestureRecognizer();
			tgr.SetBinding(TapGestureRecognizer.CommandProperty, new Binding("Command", BindingMode.OneWay, null, null, null, this));
			tgr.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding("CommandParameter", BindingMode.OneWay, null, null, null, this));
			// The recognizer sits on gridView, so a tap anywhere in that grid runs Command with
			// CommandParameter.
			gridView.GestureRecognizers.Add(tgr);

			// Android padding fix:
			if (Device.RuntimePlatform == Device.Android)
			{
				// Only Android gets this resource padding; other platforms keep the label's
				// padding from XAML.
				var padding = StyleHelper.TryGetValue<Thickness>(StyleConstants.PmrColorTabAndroidPadding);
				label.Padding = padding;
			}
		}

		private void SetUpLabelTrigger()
		{
			// Create DataTrigger:
			var dataTrigger = new DataTrigger(typeof(Label))
			{
				Binding = new Binding("Selected", BindingMode.OneWay, null, null, null, this),
				Value = true,
			};

			// Create Trigger Action (Setter):
			var setter = new Setter
			{
				Property = Label.TextColorProperty,
				Value = StyleHelper.TryGetColor(StyleConstants.PmrColorTabSelectedText),
			};

			// Add Trigger Action:
			dataTrigger.Setters.Add(setter);
			// When Selected returns to false, the trigger restores the label's previous TextColor.
			label.Triggers.Add(dataTrigger);
		}

		private void SetUpUnderlineTrigger()
		{
			// Create DataTrigger:
			var dataTrigger = new DataTrigger(typeof(BoxView))
			{
				Binding = new Binding("Selected", BindingMode.OneWay, null, null, null, this),
				Value = true,
			};

			// Create Trigger Action (Setter):
			var setter = new Setter
			{
				Property = BackgroundColorProperty,
				Value = StyleHelper.TryGetColor(StyleConstants.PmrColorTabSelectedUnderline),
			};

			// Add Trigger Action:
			dataTrigger.Setters.Add(setter);
			underline.Triggers.Add(dataTrigger);
		}

		private static void OnSizeChange(BindableObject bindable, object oldValue, object newValue)
		{
			var @this = bindable as Tab;
			// Casting the bindable to Tab and parsing the value's string guards against other
			// objects and null. A value that parses but matches none of the three cases leaves the
			// style as it was.
			if (@this != null && newValue != null && Enum.TryParse(newValue.ToString(), out Size size))
			{
				switch (size)
				{
					case Size.Default:
						// For example, Default maps to the tabs-link type style, while Small and
						// Large use the bold text presets 5 and 3.
						@this.label.Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeTabsLink);
						break;
					case Size.Small:
						@this.label.Style = StyleHelper.TryGetStyle(StyleConstants.TextPreset5_Bold);
						break;
					case Size.Large:
						@this.label.Style = StyleHelper.TryGetStyle(StyleConstants.TextPreset3_Bold);
						break;
				}
			}
		}
	}
}
