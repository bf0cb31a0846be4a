/*
 * The launcher activity, shown with the splash theme, starts MainActivity each time it resumes.
 * NoHistory keeps it off the back stack, so pressing back from MainActivity does not return to it.
 */
using Android.App;
using Android.OS;
using Android.Content;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid
{
    [Activity(Theme = "@style/MainThemeNorbenex.Splash", NoHistory = true, MainLauncher = true)]
    public class SplashActivity : Activity
    {
        static readonly string TAG = "X:" + typeof(SplashActivity).Name;

        /// <summary>
        /// This two-argument overload runs only for activities declared with a persistable mode.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState, Android.OS.PersistableBundle persistentState)
        {
            base.OnCreate(savedInstanceState, persistentState);
        }

        protected override void OnResume()
        {
            base.OnResume();
            SimulateStartup();
        }

        void SimulateStartup()
        {
            StartActivity(new Intent(Android.App.Application.Context, typeof(MainActivity)));
        }
    }
}
