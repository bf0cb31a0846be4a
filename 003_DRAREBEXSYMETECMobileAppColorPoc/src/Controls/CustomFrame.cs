/*
 * A Frame with its base corner radius forced to zero and CornerRadius hidden behind a new bindable
 * property of type CornerRadius, which holds a radius per corner instead of the base single
 * number.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;

using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls
{
    public class CustomFrame : Frame
    {
        public CustomFrame()
        {
            base.CornerRadius = 0;
        }

        public new CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }

        public static readonly new BindableProperty CornerRadiusProperty =
            BindableProperty.Create("CustomFrame",
                                    typeof(CornerRadius),
                                    typeof(CustomFrame));
    }
}
