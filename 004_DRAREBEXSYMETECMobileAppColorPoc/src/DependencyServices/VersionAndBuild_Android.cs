/*
 * Reports the installed app's version name and version code, both read once from the package
 * manager when the service is constructed.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.DependencyServices;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;

[assembly: Xamarin.Forms.Dependency(typeof(VersionAndBuild_Android))]
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Droid.DependencyServices
{
    public class VersionAndBuild_Android : IAppVersionAndBuild
    {
        PackageInfo _appInfo;

        public VersionAndBuild_Android()
        {
            var context = Application.Context;
            // Flags of 0 ask for no extra sections, which is enough for the version fields.
            _appInfo = context.PackageManager.GetPackageInfo(context.PackageName, 0);
        }

        public string GetVersionNumber()
        {
            return _appInfo.VersionName;
        }
        public string GetBuildNumber()
        {
            // VersionCode is the integer build number, returned as text such as "42".
            return _appInfo.VersionCode.ToString();
        }
    }
}
