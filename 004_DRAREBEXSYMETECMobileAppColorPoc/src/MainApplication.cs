/*
 * A custom Android Application that registers itself with the CurrentActivity plugin at startup,
 * so services can later ask for the foreground activity.
 */
using Android.App;
using Android.Runtime;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid
{
    [Application(Debuggable = false)]
    public class MainApplication : Application
    {
        public MainApplication(System.IntPtr handle, Android.Runtime.JniHandleOwnership transer)
            : base(handle, transer)
        {
        }

        public override void OnCreate()
        {
            base.OnCreate();
            Plugin.CurrentActivity.CrossCurrentActivity.Current.Init(this);
        }
    }
}
