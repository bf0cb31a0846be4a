/*
 * Android effect that hides an entry's native underline by tinting its background transparent. The
 * tint is left in place on detach.
 */
using Android.Content.Res;
using Android.Graphics;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ExportEffect(typeof(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Effects.NoUnderlineCenteredEntryEffect), "NoUnderlineCenteredEntryEffect")]

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Effects
{
    public class NoUnderlineCenteredEntryEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            // Renderers without a native control are skipped.
            if (Control != null)
            {
                Control.BackgroundTintList = ColorStateList.ValueOf(Color.Transparent);
            }
        }

        protected override void OnDetached() { }
    }
}
