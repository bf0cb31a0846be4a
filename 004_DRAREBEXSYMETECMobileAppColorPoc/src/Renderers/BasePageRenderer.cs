/*
 * A page renderer that only forwards element changes and drawing to the Xamarin.Forms base
 * renderer. It keeps the construction context in a field and adds no behaviour of its own.
 */
using Android.Content;
using Android.Graphics.Drawables;
using Android.Graphics;
using Android.Widget;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid;
using Primer.Xamarin.Helpers;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Renderers
{
    public class BasePageRenderer : PageRenderer
    {
        Context _Context;

        public BasePageRenderer(Context context) : base(context)
        {
            _Context = context;
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Page> e)
        {
            base.OnElementChanged(e);
        }

        protected override void DispatchDraw(Canvas canvas)
        {
            base.DispatchDraw(canvas);
        }
    }
}
