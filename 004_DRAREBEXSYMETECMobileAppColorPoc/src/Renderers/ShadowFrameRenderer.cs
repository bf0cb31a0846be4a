/*
 * Draws ShadowFrame as an elevated view whose background is the FrameRenderValue XML drawable
 * tinted with the theme's shadow colour. The constructor borrows a LinearLayout's outline provider
 * and sets the elevation. When the first element attaches, the depth, background and colour are
 * applied, and any failure goes to App Center Crashes instead of being thrown.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Widget;
using Microsoft.AppCenter.Crashes;
using Primer.Xamarin.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportRenderer(typeof(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.Frames.ShadowFrame), typeof(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Renderers.ShadowFrameRenderer))]
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Renderers
{
    public class ShadowFrameRenderer : VisualElementRenderer<Frame>
    {
        public ShadowFrameRenderer(Context context) : base(context)
        {
            OutlineProvider = new LinearLayout(Context).OutlineProvider;
            Elevation = 10;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Frame> e)
        {
            base.OnElementChanged(e);

            if (e.NewElement != null && e.OldElement == null)
            {
                try
                {
                    Xamarin.Forms.Color shadowColor = StyleHelper.TryGetColor(ThemeOverrideConstants.AppShadowColor);

                    // SetZ fixes the total depth at 15 by setting translationZ to 15 minus the
                    // elevation of 10, which is 5.
                    SetZ(15f);
                    SetBackgroundResource(Resource.Xml.FrameRenderValue);
                    // The cast throws if the resource does not inflate to a GradientDrawable, and
                    // the catch below records that.
                    var backDrawable = (GradientDrawable)Background;
                    backDrawable.SetColor(shadowColor.ToAndroid());
                }
                catch (System.Exception ex)
                {
                    Crashes.TrackError(ex);
                }
            }
        }
    }
}
