/*
 * Defines a popup page that shows caller-supplied header, body and footer views, with an optional
 * close button. After the XAML is loaded, the constructor binds the named layout elements to the
 * page's bindable properties, so setting a property on the page updates the matching element.
 * Tapping the close button pops the top popup through the shared popup navigation service and then
 * raises CloseButtonTapped. Turning UsesHeaderImage on stretches the header across two grid
 * columns and removes its margin.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Components
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Modal : PopupPage
    {
        #region Bindable Properties
        /// <summary>
        /// Each View property is two-way by default and has no default value, so a section stays
        /// empty until a view is assigned.
        /// </summary>
        public static readonly BindableProperty ModalHeaderProperty =
            BindableProperty.Create(nameof(ModalHeader),
                typeof(View),
                typeof(Modal),
                defaultBindingMode: BindingMode.TwoWay);
        public View ModalHeader
        {
            get => (View) GetValue(ModalHeaderProperty);
            set => SetValue(ModalHeaderProperty, value);
        }

        public static readonly BindableProperty ModalContentProperty =
            BindableProperty.Create(nameof(ModalContent),
                typeof(View),
                typeof(Modal),
                defaultBindingMode: BindingMode.TwoWay);
        public View ModalContent
        {
            get => (View) GetValue(ModalContentProperty);
            set => SetValue(ModalContentProperty, value);
        }

        public static readonly BindableProperty ModalFooterProperty =
            BindableProperty.Create(nameof(ModalFooter),
                typeof(View),
                typeof(Modal),
                defaultBindingMode: BindingMode.TwoWay);
        public View ModalFooter
        {
            get => (View) GetValue(ModalFooterProperty);
            set => SetValue(ModalFooterProperty, value);
        }

        /// <summary>
        /// Defaults to true; the constructor binds it to the close button's visibility.
        /// </summary>
        public static readonly BindableProperty ShowCloseButtonProperty =
            BindableProperty.Create(nameof(ShowCloseButton),
                typeof(bool),
                typeof(Modal),
                defaultValue: true,
                defaultBindingMode: BindingMode.TwoWay);
        public bool ShowCloseButton
        {
            get => (bool) GetValue(ShowCloseButtonProperty);
            set => SetValue(ShowCloseButtonProperty, value);
        }

        /// <summary>
        /// Changes to this value run OnUseHeaderImageChange, which resizes the header.
        /// </summary>
        public static readonly BindableProperty UsesHeaderImageProperty =
            BindableProperty.Create(nameof(UsesHeaderImage),
                typeof(bool),
                typeof(Modal),
                defaultValue: false,
                defaultBindingMode: BindingMode.TwoWay,
                propertyChanged: OnUseHeaderImageChange);
        public bool UsesHeaderImage
        {
            get => (bool) GetValue(UsesHeaderImageProperty);
            set => SetValue(UsesHeaderImageProperty, value);
        }

        /// <summary>
        /// Thickness takes left, top, right, bottom, so the body is inset 20 on each side with no
        /// vertical gap.
        /// </summary>
        public static readonly BindableProperty ContentMarginProperty =
            BindableProperty.Create(nameof(ContentMargin),
                typeof(Thickness),
                typeof(Modal),
                defaultValue: new Thickness(20, 0, 20, 0),
                defaultBindingMode: BindingMode.TwoWay);
        public Thickness ContentMargin
        {
            get => (Thickness) GetValue(ContentMarginProperty);
            set => SetValue(ContentMarginProperty, value);
        }

        /// <summary>
        /// Same side insets as the body, plus 20 at the bottom.
        /// </summary>
        public static readonly BindableProperty FooterMarginProperty =
            BindableProperty.Create(nameof(FooterMargin),
                typeof(Thickness),
                typeof(Modal),
                defaultValue: new Thickness(20, 0, 20, 20),
                defaultBindingMode: BindingMode.TwoWay);
        public Thickness FooterMargin
        {
            get => (Thickness) GetValue(FooterMarginProperty);
            set => SetValue(FooterMarginProperty, value);
        }
        #endregion

        /// <summary>
        /// Raised after the pop has started, with the sender and arguments of the tap.
        /// </summary>
        public event EventHandler<EventArgs> CloseButtonTapped;

        public Modal()
        {
            InitializeComponent();

            // InitializeComponent must run first, because it creates the named elements that these
            // bindings attach to.
            modalHeader.SetBinding(ContentPage.ContentProperty, new Binding(nameof(ModalHeader), source: this));
            modalContent.SetBinding(ContentPage.ContentProperty, new Binding(nameof(ModalContent), source: this));
            modalContent.SetBinding(View.MarginProperty, new Binding(nameof(ContentMargin), source: this));
            modalFooter.SetBinding(ContentPage.ContentProperty, new Binding(nameof(ModalFooter), source: this));
            modalFooter.SetBinding(View.MarginProperty, new Binding(nameof(FooterMargin), source: this));
            closeButton.SetBinding(IsVisibleProperty, new Binding(nameof(ShowCloseButton), source: this));
        }

        /// <summary>
        /// async void, so callers cannot await the pop; it removes whichever popup is on top of the
        /// navigation stack.
        /// </summary>
        public async void Close()
        {
            await PopupNavigation.Instance.PopAsync();
        }

        private void Close_Tapped(object sender, EventArgs e)
        {
            Close();
            // Close is not awaited, so handlers can run before the popup has left the screen.
            CloseButtonTapped?.Invoke(sender, e);
        }

        private static void OnUseHeaderImageChange(BindableObject bindable, object oldValue, object newValue)
        {
            // Only a change to true is handled; setting the value back to false keeps the
            // two-column span and the zero margin.
            if (bindable is Modal modal && (bool) newValue)
            {
                Grid.SetColumnSpan(modal.modalHeader, 2);
                modal.modalHeader.Margin = new Thickness(0);
            }
        }
    }
}
