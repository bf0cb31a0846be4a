/*
 * A Xamarin.Forms view whose visibility follows a bindable ShowButton flag, which defaults to true
 * and binds two-way unless told otherwise; each change to the flag runs a static handler that
 * copies the new value into IsVisible.
 */
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Button
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IconButton : ContentView
    {

        public static BindableProperty ShowButtonProperty
            = BindableProperty.Create(
                propertyName: "ShowButton",
                returnType: typeof(bool),
                defaultValue: true,
                propertyChanged: HandleShowButtonPropertyChanged,
                declaringType: typeof(ContentView),
                defaultBindingMode: BindingMode.TwoWay);

        public IconButton()
        {
            InitializeComponent();
        }

        public bool ShowButton
        {
            get { return (bool)GetValue(ShowButtonProperty); }
            set
            {
                // Returns early when the value is unchanged, so no change notification is raised.
                if (value == ShowButton) return;
                SetValue(ShowButtonProperty, value);
            }

        }


        private static void HandleShowButtonPropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            // The handler is static, so it casts back to the instance and ignores any other
            // bindable.
            var origin = bindable as IconButton;

            if (origin == null) return;
            // Round-trips through text: true gives "True", which parses back to true; text that
            // fails to parse leaves showButton false, hiding the view.
            bool.TryParse(newValue.ToString(), out var showButton);
            origin.IsVisible = showButton;
        }


    }
}
