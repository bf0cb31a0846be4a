/*
 * Android effect that gives a Forms button a pill-shaped outline and a colored elevation shadow,
 * using the radius and color from the matching shared-code effect in the element's Effects list.
 * Attaching saves the button's outline provider, and detaching puts it back. Exceptions in either
 * step go to App Center Crashes instead of propagating.
 */
using System;
using System.Linq;
using Android.Views;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms.Platform.Android;
using FormsButtonShadowEffect = DRAREBEX.SYMETEC.MobileApp.ColorPoc.Effects.ButtonShadowEffect;

[assembly: Xamarin.Forms.ExportEffect(typeof(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Effects.ButtonShadowEffect), "ButtonShadowEffect")]

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Effects
{
    public class ButtonShadowEffect : PlatformEffect
    {
        ViewOutlineProvider originalProvider;
        View effectTarget;

        protected override void OnAttached()
        {
            try
            {
                // Kept in a field so detach has a view to restore. Control is preferred, and
                // Container is used when the renderer has no native control.
                effectTarget = Control ?? Container;
                var button = (Control ?? Container) as Android.Widget.Button;
                // If the element has no shared-code shadow effect, nothing on the button is
                // changed.
                var shadowEffect = Element.Effects?.FirstOrDefault(e => e is FormsButtonShadowEffect) as FormsButtonShadowEffect;
                if (shadowEffect != null)
                {
                    // Saved before it is replaced so OnDetached can put it back.
                    originalProvider = button.OutlineProvider;
                    button.OutlineProvider = new ButtonOutlineProvider(Element);
                    // The Z elevation is taken straight from Radius, so a larger radius casts a
                    // larger shadow.
                    button.SetZ(shadowEffect.Radius);
                    // Setting both the ambient and the spot color gives the whole shadow the
                    // configured color.
                    button.SetOutlineAmbientShadowColor(shadowEffect.Color.ToAndroid());
                    button.SetOutlineSpotShadowColor(shadowEffect.Color.ToAndroid());
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        protected override void OnDetached()
        {
            try
            {
                // The target is read again from the current Control or Container instead of
                // relying on the value set at attach.
                effectTarget = Control ?? Container;
                if (effectTarget != null)
                {
                    effectTarget.OutlineProvider = originalProvider;
                }
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex);
            }
        }

        class ButtonOutlineProvider : ViewOutlineProvider
        {
            readonly Xamarin.Forms.Element element;

            public ButtonOutlineProvider(Xamarin.Forms.Element formsElement)
            {
                element = formsElement;
            }

            public override void GetOutline(View view, Android.Graphics.Outline outline)
            {
                // A corner radius of half the height gives fully rounded ends, so a 200x48 view
                // gets 24 px corners and a capsule shape.
                outline.SetRoundRect(0, 0, view.Width, view.Height, view.Height / 2);
            }
        }
    }
}
