/*
 * Gives CustomFrame per-corner rounding on Android by editing the GradientDrawable that the
 * AppCompat frame renderer uses as its background. The radii are applied when the element attaches
 * and again whenever the watched property names change. Each time, the four corner values are
 * converted from device-independent units to pixels.
 */
using System.ComponentModel;

using Android.Content;
using Android.Graphics.Drawables;

using AndroidX.Core.Content;

using Xamarin.Forms.Platform.Android;
using Xamarin.Forms.Platform.Android.AppCompat;
using Xamarin.Forms;
using AColors = Android.Graphics.Color;

using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
using Android.Runtime;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.CustomFrame), typeof(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Renderers.CustomFrameRenderer))]
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Renderers
{
    public class CustomFrameRenderer : Xamarin.Forms.Platform.Android.AppCompat.FrameRenderer
    {
        public CustomFrameRenderer(Context context) : base(context) { }

        protected override void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null && Control != null)
            {
                UpdateCornerRadius();
            }
        }

        protected override void OnElementPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            base.OnElementPropertyChanged(sender, e);

            // The name "CustomFrame" also triggers the update, alongside CornerRadius.
            if (e.PropertyName == "CornerRadius" ||
                e.PropertyName == "CustomFrame")
            {
                UpdateCornerRadius();
            }
        }

        void UpdateCornerRadius()
        {
            // Nothing happens unless the background is a GradientDrawable, because that type takes
            // radii per corner.
            if (Control.Background is GradientDrawable gD)
            {
                double cRadius = (Element as CustomFrame)?.CornerRadius.TopLeft ?? 0;
                // A top-left value of -1 leaves the existing corners as they are, whatever the
                // other three corners hold.
                if (cRadius == -1)
                    return;

                // Corner values are truncated to whole units before scaling, so 8.7 becomes 8.
                int topLeftValue = (int)(Element as CustomFrame)?.CornerRadius.TopLeft;
                int topRightValue = (int)(Element as CustomFrame)?.CornerRadius.TopRight;
                int bottomLeftValue = (int)(Element as CustomFrame)?.CornerRadius.BottomLeft;
                int bottomRightValue = (int)(Element as CustomFrame)?.CornerRadius.BottomRight;

                var topLeft = Context.ToPixels(topLeftValue);
                var topRight = Context.ToPixels(topRightValue);
                var bottomLeft = Context.ToPixels(bottomLeftValue);
                var bottomRight = Context.ToPixels(bottomRightValue);

                // SetCornerRadii takes an x and y radius per corner, clockwise from top-left. At
                // density 2 with corners 8, 8, 0, 0 the array is 16,16,16,16,0,0,0,0.
                float[] radii = new float[] { topLeft, topLeft, topRight, topRight, bottomRight, bottomRight, bottomLeft, bottomLeft };
                gD.SetCornerRadii(radii);
            }
        }
    }
}
