using System;
using Xamarin.Forms;

namespace Primer.Xamarin.Interfaces
{
    public interface ICard
    {
        /// <summary>
        /// Static fields inside an interface need C# 8. Every implementer shares these keys, which
        /// are registered with ICard as the owner.
        /// </summary>
        public static readonly BindableProperty CommandProperty = BindableProperty.Create(nameof(Command), typeof(Command), typeof(ICard), null, propertyChanged: (bindable, value, newValue) =>
        {
            // The object the property is set on must implement ICard, or this cast throws.
            var handleCommand = (ICard)bindable;
            // The type is Command, not ICommand, so only Command instances pass. A null value
            // clears the command.
            handleCommand.Command = (Command)newValue;
        });
        public static readonly BindableProperty CommandParameterProperty = BindableProperty.Create(nameof(CommandParameter), typeof(object), typeof(ICard), null, propertyChanged: (bindable, value, newValue) =>
        {
            var handleCommand = (ICard)bindable;
            handleCommand.CommandParameter = newValue;
        });
        public static readonly BindableProperty IsSelectableProperty = BindableProperty.Create(nameof(IsSelectable), typeof(bool), typeof(ICard), false, propertyChanged: (bindable, value, newValue) =>
        {
            var handleIsSelectable = (ICard)bindable;
            handleIsSelectable.IsSelectable = (bool)newValue;
        });
        /// <summary>
        /// A default of false means the unboxing cast below never sees null.
        /// </summary>
        public static readonly BindableProperty IsSelectedProperty = BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(ICard), false, propertyChanged: (bindable, value, newValue) =>
        {
            var handleIsSelected = (ICard)bindable;
            handleIsSelected.IsSelected = (bool)newValue;
        });
        /// <summary>
        /// This sets the tapped event so it can be used on for Checkbox Cards
        /// </summary>
        event EventHandler<EventArgs> Tapped;

        void TapGesture_Tapped(object sender, EventArgs e);

        /// <summary>
        /// Gets or sets the command.
        /// </summary>
        Command Command { get; set; }

        /// <summary>
        /// Gets or sets the command parameter.
        /// </summary>
        object CommandParameter { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:Primer.Xamarin.Components.Card.CheckBoxCard"/> is selectable.
        /// </summary>
        /// <value><c>true</c> if is selectable; otherwise, <c>false</c>.</value>
        bool IsSelectable { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="T:Primer.Xamarin.Components.Card.CheckBoxCard"/> is selected.
        /// </summary>
        /// <value><c>true</c> if is selected; otherwise, <c>false</c>.</value>
        bool IsSelected { get; set; }
    }
}
