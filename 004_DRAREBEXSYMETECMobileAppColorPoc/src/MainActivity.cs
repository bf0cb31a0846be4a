/*
 * Android activity that hosts the shared Xamarin.Forms App. Forms.Init runs after base.OnCreate
 * and before LoadApplication, which needs Forms initialised.
 */
using Android.App;
using Android.OS;
using Xamarin.Forms.Platform.Android;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid
{
    [Activity(Theme = "@style/MainThemeNorbenex")]
    public class MainActivity : FormsAppCompatActivity
    {
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
            Forms.Init(this, savedInstanceState);
            LoadApplication(new App());
        }
    }
}
