/*
 * A PancakeView that acts as one large tap target. Its constructor attaches a TapGestureRecognizer
 * whose Command and CommandParameter are bound to the box's own properties, so later changes to
 * either reach the gesture without extra code.
 */
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.PancakeView;

namespace Primer.Xamarin.Components
{
    /// <summary>
    /// A box with rounded corners and a border that holds any content; tapping anywhere on it runs
    /// Command with CommandParameter.
    /// </summary>
    public class BoxButton : PancakeView
    {
        #region Properties
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(ICommand), typeof(BoxButton), null);
        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(BoxButton), null);
        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }
        #endregion

        public BoxButton()
        {
            var tapGesture = new TapGestureRecognizer();
            // With source set to this, the bindings follow the box itself rather than its
            // BindingContext, so a page's binding context does not redirect them.
            tapGesture.SetBinding(TapGestureRecognizer.CommandProperty, new Binding(nameof(Command), source: this));
            tapGesture.SetBinding(TapGestureRecognizer.CommandParameterProperty, new Binding(nameof(CommandParameter), source: this));
            GestureRecognizers.Add(tapGesture);
        }
    }
}
