/*
 * Registers a subclass of the fast LabelRenderer for every Xamarin.Forms Label; its only members
 * are constructors.
 */
using Android.Content;
using Android.Widget;
using AndroidX.AppCompat;
using Resource = Android.Resource;
using AWidget = Android.Widget;
using AndroidX.AppCompat.Widget;
using AndroidX.Core.Widget;
using AndroidX.Core.View;
using Microsoft.AppCenter.Crashes;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android.FastRenderers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Renderers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;

[assembly: Xamarin.Forms.ExportRenderer(typeof(Xamarin.Forms.Label), typeof(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Renderers.LabelRenderer))]
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Renderers
{
    public class LabelRenderer : Xamarin.Forms.Platform.Android.FastRenderers.LabelRenderer
    {
        public LabelRenderer(Context context) : base(context) { }
        /// <summary>
        /// The handle constructor, which Android uses to rebuild the managed peer from a native
        /// handle, discards both arguments and calls the parameterless base constructor.
        /// </summary>
        [System.Obsolete]
        public LabelRenderer(System.IntPtr handle, Android.Runtime.JniHandleOwnership transfer) : base() { }
    }
}
