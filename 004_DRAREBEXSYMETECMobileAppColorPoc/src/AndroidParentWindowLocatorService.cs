/*
 * Returns the Android activity now in the foreground, as tracked by the CurrentActivity plugin,
 * typed as a plain object.
 */
using Plugin.CurrentActivity;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.DependencyServices;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid
{
    class AndroidParentWindowLocatorService : IParentWindowLocatorService
    {
        public object GetCurrentParentWindow()
        {
            return CrossCurrentActivity.Current.Activity;
        }
    }
}
