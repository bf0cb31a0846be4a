/*
 * Reports the app version and the build number, each as a string.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces
{
    public interface IAppVersionAndBuild
    {
        string GetVersionNumber();

        string GetBuildNumber();
    }
}
