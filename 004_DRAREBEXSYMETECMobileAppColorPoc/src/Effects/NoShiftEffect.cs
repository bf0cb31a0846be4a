/*
 * Android effect that hides the tab labels of a tabbed page's bottom navigation bar and fixes the
 * bar's height at 65 dp. The bar is found by its position in the native view tree, and the effect
 * does nothing if that layout is not found.
 */
using System;
using Android.App;
using Android.Views;
using Google.Android.Material.BottomNavigation;
using Xamarin.Forms.Platform.Android;

[assembly: Xamarin.Forms.ResolutionGroupName("DRAREBEX")]
[assembly: Xamarin.Forms.ExportEffect(typeof(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Effects.NoShiftEffect), "NoShiftEffect")]

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.Effects
{
    public class NoShiftEffect : PlatformEffect
    {
        protected override void OnAttached()
        {
            if (!(Container.GetChildAt(0) is ViewGroup platformTabbedPage)) return;

            // The bar is expected to be the second child of the page's first child view.
            if (!(platformTabbedPage.GetChildAt(1) is BottomNavigationView bottomNavigationView)) return;

            bottomNavigationView.LabelVisibilityMode = Google.Android.Material.Navigation.NavigationBarView.LabelVisibilityUnlabeled;

            var myLayoutParams = bottomNavigationView.LayoutParameters;
            var displayMetrics = Application.Context.Resources.DisplayMetrics;
            // Converts dp to pixels. For example, a density of 2.75 gives 178.75 + 0.5 = 179.25,
            // which rounds to 179 px.
            var heightInPixels = (int)Math.Round((65 * displayMetrics.Density) + 0.5);
            myLayoutParams.Height = heightInPixels;
            bottomNavigationView.LayoutParameters = myLayoutParams;
        }

        /// <summary>
        /// Nothing is undone, so the label mode and height stay after detach.
        /// </summary>
        protected override void OnDetached() { }
    }
}
