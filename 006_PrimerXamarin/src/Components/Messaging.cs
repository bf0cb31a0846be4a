/*
 * Shows a text label and an icon label inside a stack layout, with bindable properties to style
 * them. Text, IconName, the colours, alignment and visibility reach the two labels through one-way
 * bindings set up in the constructor. Size, IconPosition, Behavior and State are turned into
 * layout and style changes by static property-changed callbacks. The State callback can also fill
 * in IconName with a default glyph, and the instance field defaultIconName remembers that glyph so
 * a later state can replace it without overwriting an icon the caller set.
 */
using System;
using Primer.Xamarin.Helpers;
using Xamarin.Forms;
using Primer.Xamarin.Constants;

namespace Primer.Xamarin.Components
{
	public partial class Messaging : ContentView
	{
		#region BindableProperties
		public static readonly BindableProperty TextProperty = BindableProperty.Create(
		  nameof(Text), typeof(string), typeof(Messaging), string.Empty, propertyChanged: null, propertyChanging: null);

		public static readonly BindableProperty IconNameProperty = BindableProperty.Create(
		  nameof(IconName), typeof(string), typeof(Messaging), string.Empty, propertyChanged: null, propertyChanging: null);

		/// <summary>
		/// Size, IconPosition, Behavior and State each have a propertyChanged callback.
		/// Xamarin.Forms runs these only when the stored value changes, so a control left at its
		/// defaults (Medium, Before, Inline, Neutral) never runs them and keeps what the XAML and
		/// the other defaults give it.
		/// </summary>
		public static readonly BindableProperty SizeProperty = BindableProperty.Create(
			nameof(Size), typeof(MessagingEnums.Size), typeof(Messaging), MessagingEnums.Size.Medium, propertyChanged: OnSizeChange, propertyChanging: null);

		public static readonly BindableProperty IconPositionProperty = BindableProperty.Create(
		  nameof(IconPosition), typeof(MessagingEnums.IconPosition), typeof(Messaging), MessagingEnums.IconPosition.Before, propertyChanged: OnIconPositionChange, propertyChanging: null);

		public static readonly BindableProperty BehaviorProperty = BindableProperty.Create(
			nameof(Behavior), typeof(MessagingEnums.Behavior), typeof(Messaging), MessagingEnums.Behavior.Inline, propertyChanged: OnBehaviorChange, propertyChanging: null);

		public static readonly BindableProperty StateProperty = BindableProperty.Create(
			nameof(State), typeof(MessagingEnums.State), typeof(Messaging), MessagingEnums.State.Neutral, propertyChanged: OnStateChange, propertyChanging: null);

		/// <summary>
		/// These three defaults are looked up through StyleHelper once, when the BindableProperty
		/// is created during type initialization, and are shared by every instance.
		/// TextPreset3_Bold is the same style the Medium size case assigns, so the default size and
		/// the default text style agree.
		/// </summary>
		public static readonly BindableProperty TextStyleProperty = BindableProperty.Create(
			nameof(TextStyle), typeof(Style), typeof(Messaging), StyleHelper.TryGetStyle(StyleConstants.TextPreset3_Bold));

		public static readonly BindableProperty TextColorProperty = BindableProperty.Create(
			nameof(TextColor), typeof(Color), typeof(Messaging), StyleHelper.TryGetColor(StyleConstants.PmrColorCoreText));

		public static readonly BindableProperty IconColorProperty = BindableProperty.Create(
		  nameof(IconColor), typeof(Color), typeof(Messaging), StyleHelper.TryGetColor(StyleConstants.PmrColorCoreText));

		public static readonly BindableProperty ShowIconProperty = BindableProperty.Create(
			nameof(ShowIcon), typeof(bool), typeof(Messaging), true, propertyChanged: null, propertyChanging: null);

		public static readonly BindableProperty HorizontalTextAlignmentProperty = BindableProperty.Create(
			nameof(HorizontalTextAlignment), typeof(TextAlignment), typeof(Messaging), TextAlignment.Center, propertyChanged: null, propertyChanging: null);
        public bool ShowIcon
        {
            get => (bool)GetValue(ShowIconProperty); set => SetValue(ShowIconProperty, value);
        }
        public TextAlignment HorizontalTextAlignment
        {
            get => (TextAlignment)GetValue(HorizontalTextAlignmentProperty); set => SetValue(HorizontalTextAlignmentProperty, value);
        }
        #endregion
        /// <summary>
        /// InitializeComponent must run first, since it creates the text, icon and stackLayout
        /// elements that the bindings below and every callback reach into.
        /// </summary>
        public Messaging()
		{
			InitializeComponent();
			// Each binding uses this control as its source rather than the BindingContext, so the
			// labels follow the control's own properties whatever context a page assigns.
			this.text.SetBinding(
				Label.TextProperty,
				new Binding(nameof(Text), BindingMode.OneWay, source: this));

			this.text.SetBinding(
				VisualElement.StyleProperty,
				new Binding(nameof(TextStyle), BindingMode.OneWay, source: this));

			this.text.SetBinding(
				Label.TextColorProperty,
				new Binding(nameof(TextColor), BindingMode.OneWay, source: this));

			this.text.SetBinding(
				Label.HorizontalTextAlignmentProperty,
                new Binding(nameof(HorizontalTextAlignment), BindingMode.OneWay, source: this));

			this.icon.SetBinding(
				Label.TextProperty,
				new Binding(nameof(IconName), BindingMode.OneWay, source: this));

			this.icon.SetBinding(
				Label.TextColorProperty,
				new Binding(nameof(IconColor), BindingMode.OneWay, source: this));

			this.icon.SetBinding(
				Label.IsVisibleProperty,
                new Binding(nameof(ShowIcon), BindingMode.OneWay, source: this));

            // HorizontalTextAlignment is bound to both labels, so one setting aligns the text and
            // the icon together.
            this.icon.SetBinding(
                Label.HorizontalTextAlignmentProperty,
                new Binding(nameof(HorizontalTextAlignment), BindingMode.OneWay, source: this));
        }

		#region Bindables
		public string Text { get => (string)GetValue(TextProperty); set => SetValue(TextProperty, value); }
		public string IconName { get => (string)GetValue(IconNameProperty); set => SetValue(IconNameProperty, value); }
		public MessagingEnums.Size Size { get => (MessagingEnums.Size)GetValue(SizeProperty); set => SetValue(SizeProperty, value); }
		public MessagingEnums.IconPosition IconPosition { get => (MessagingEnums.IconPosition)GetValue(IconPositionProperty); set => SetValue(IconPositionProperty, value); }
		public MessagingEnums.Behavior Behavior { get => (MessagingEnums.Behavior)GetValue(BehaviorProperty); set => SetValue(BehaviorProperty, value); }
		public MessagingEnums.State State { get => (MessagingEnums.State)GetValue(StateProperty); set => SetValue(StateProperty, value); }
		public Style TextStyle { get => (Style)GetValue(TextStyleProperty); set => SetValue(TextStyleProperty, value); }
		public Color TextColor { get => (Color)GetValue(TextColorProperty); set => SetValue(TextColorProperty, value); }
		public Color IconColor { get => (Color)GetValue(IconColorProperty); set => SetValue(IconColorProperty, value); }
		#endregion

		#region Methods
		/// <summary>
		/// Maps a size to a text style, an icon style and the gap between the two labels. The text
		/// style goes through TextStyle so it reaches the label by binding, while the icon style is
		/// set directly. Example: Small gives TextPreset4_Bold, IconPreset4 and spacing 4, while
		/// the three larger sizes all use spacing 8.
		/// </summary>
		private static void OnSizeChange(BindableObject bindable, object oldValue, object newValue)
		{
			var control = bindable as Messaging;
			if (control == null || newValue == null) return;
			// The new value is converted by name back to the enum; a name that does not parse
			// leaves the control unchanged.
			if (Enum.TryParse(newValue.ToString(), out MessagingEnums.Size value))
			{
				switch (value)
				{
					case MessagingEnums.Size.ExtraLarge:
						control.TextStyle = StyleHelper.TryGetStyle(StyleConstants.TextPreset1);
						control.icon.Style = StyleHelper.TryGetStyle(StyleConstants.IconPreset1);
						control.stackLayout.Spacing = 8;
						break;
					case MessagingEnums.Size.Large:
						control.TextStyle = StyleHelper.TryGetStyle(StyleConstants.TextPreset2_Bold);
						control.icon.Style = StyleHelper.TryGetStyle(StyleConstants.IconPreset2);
						control.stackLayout.Spacing = 8;
						break;
					case MessagingEnums.Size.Medium:
						control.TextStyle = StyleHelper.TryGetStyle(StyleConstants.TextPreset3_Bold);
						control.icon.Style = StyleHelper.TryGetStyle(StyleConstants.IconPreset3);
						control.stackLayout.Spacing = 8;
						break;
					case MessagingEnums.Size.Small:
						control.TextStyle = StyleHelper.TryGetStyle(StyleConstants.TextPreset4_Bold);
						control.icon.Style = StyleHelper.TryGetStyle(StyleConstants.IconPreset4);
						control.stackLayout.Spacing = 4;
						break;
				}
			}
		}

		/// <summary>
		/// Acts only on After, swapping the first two children so the text comes before the icon.
		/// The layout needs at least two children, or the indexing throws.
		/// </summary>
		private static void OnIconPositionChange(BindableObject bindable, object oldValue, object newValue)
		{
			var control = bindable as Messaging;
			if (control == null || newValue == null) return;
			if (Enum.TryParse(newValue.ToString(), out MessagingEnums.IconPosition value))
			{
				if (value == MessagingEnums.IconPosition.After)
				{
					var icon = control.stackLayout.Children[0];
					var text = control.stackLayout.Children[1];

					// Index 1 is removed before index 0 because removing 0 first would shift the
					// text down to index 0. The second removal would then take the wrong element,
					// or fail when only two children exist.
					control.stackLayout.Children.RemoveAt(1);
					control.stackLayout.Children.RemoveAt(0);

					// The two elements are appended, so any further children already in the layout
					// would end up ahead of both.
					control.stackLayout.Children.Add(text);
					control.stackLayout.Children.Add(icon);
				}
			}
		}

		/// <summary>
		/// Stacked puts the icon and text one above the other, and Inline puts them side by side.
		/// Because Inline is the default, this callback runs for Inline only after the control has
		/// first been set to Stacked.
		/// </summary>
		private static void OnBehaviorChange(BindableObject bindable, object oldValue, object newValue)
		{
			var control = bindable as Messaging;
			if (control == null || newValue == null) return;
			if (Enum.TryParse(newValue.ToString(), out MessagingEnums.Behavior value))
			{
				switch (value)
				{
					case MessagingEnums.Behavior.Stacked:
						control.stackLayout.Orientation = StackOrientation.Vertical;
						break;
					case MessagingEnums.Behavior.Inline:
						control.stackLayout.Orientation = StackOrientation.Horizontal;
						break;
				}
			}
		}

		/// <summary>
		/// Colours the icon for the new state. For the three non-neutral states it may also supply
		/// a default glyph, while Neutral only resets the colour and leaves IconName as it is. The
		/// colour is written to the icon label directly, not through IconColor.
		/// </summary>
		private static void OnStateChange(BindableObject bindable, object oldValue, object newValue)
		{
			var control = bindable as Messaging;
			if (control == null || newValue == null) return;

			if (Enum.TryParse(newValue.ToString(), out MessagingEnums.State value))
			{
				switch (value)
				{
					case MessagingEnums.State.Neutral:
						control.icon.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorCoreText);
						break;
					case MessagingEnums.State.Warning:
						control.icon.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorWarning);
						SetDefaultIcons(control);
						break;
					case MessagingEnums.State.Success:
						control.icon.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorSuccess);
						SetDefaultIcons(control);
						break;
					case MessagingEnums.State.Error:
						control.icon.TextColor = StyleHelper.TryGetColor(StyleConstants.PmrColorError);
						SetDefaultIcons(control);
						break;
				}
			}
		}

		/// <summary>
		/// Holds the last glyph written by SetDefaultIcons for this instance. It starts null, so
		/// before any default is written only an empty IconName can be replaced.
		/// </summary>
		private string defaultIconName;

		private static void SetDefaultIcons(Messaging messaging)
		{
			// A default glyph is written only when IconName is null or empty, or still holds the
			// default glyph written by an earlier state, so an icon name set by the caller is kept.
			if (string.IsNullOrEmpty(messaging.IconName) || messaging.IconName == messaging.defaultIconName)
			{
				// messaging.State already holds the new value here, because the callback that
				// calls this method runs after the property is stored.
				switch (messaging.State)
				{
					case MessagingEnums.State.Warning:
						messaging.IconName = "\uE002";
						break;
					case MessagingEnums.State.Success:
						messaging.IconName = "\uE027";
						break;
					case MessagingEnums.State.Error:
						messaging.IconName = "\uE002";
						break;
				}
				// Recording the glyph lets the next state change recognise it. Example: with
				// IconName empty, Warning writes its glyph and records it. A later Success finds
				// IconName equal to the record, replaces it and records the new glyph. If the
				// caller sets its own IconName in between, the comparison fails and that name is
				// kept.
				messaging.defaultIconName = messaging.IconName;
			}
		}
		#endregion
	}
}
