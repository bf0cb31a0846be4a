/*
 * A vertical StackLayout that puts an Action-variant Button above a centred small label. The
 * layout's Text, IconName and Command are bound onto the children with this layout as source.
 * Setting them on the outer control therefore updates the inner button and label at any time.
 */
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using Xamarin.Forms;

namespace Primer.Xamarin.Components
{
    /// <summary>
    /// An Action button (a square icon) with its label under it; tapping the icon runs Command.
    /// </summary>
    public class LabeledActionButton : StackLayout
    {
        #region Properties
        public static readonly BindableProperty TextProperty = BindableProperty.Create(nameof(Text), typeof(string), typeof(LabeledActionButton), string.Empty);
        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public static readonly BindableProperty IconNameProperty = BindableProperty.Create(nameof(IconName), typeof(string), typeof(LabeledActionButton), string.Empty);
        public string IconName
        {
            get => (string)GetValue(IconNameProperty);
            set => SetValue(IconNameProperty, value);
        }

        /// <summary>
        /// Typed as the concrete Command class rather than ICommand, so only Command instances or
        /// subclasses fit this property.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(Command), typeof(LabeledActionButton), null);
        public Command Command
        {
            get => (Command)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }
        #endregion

        public LabeledActionButton()
        {
            Spacing = 4;
            var button = new Button
            {
                Variant = ButtonEnums.Variant.Action,
                HorizontalOptions = LayoutOptions.Center
            };
            button.SetBinding(Button.IconNameProperty, new Binding(nameof(IconName), source: this));
            button.SetBinding(Button.CommandProperty, new Binding(nameof(Command), source: this));

            var label = new Label
            {
                Style = StyleHelper.TryGetStyle(StyleConstants.PmrTypeCoreTextSmall),
                HorizontalTextAlignment = TextAlignment.Center
            };
            label.SetBinding(Label.TextProperty, new Binding(nameof(Text), source: this));

            // Adding the button first places the icon above the label, since a StackLayout stacks
            // vertically by default.
            Children.Add(button);
            Children.Add(label);
        }
    }
}
