// Stand-in for Xamarin.Essentials AppInfo and DeviceInfo: plain values for the app on the
// Android host.
namespace Xamarin.Essentials
{
	public static class AppInfo
	{
		public static string Name => "ColorPoc";

		public static string PackageName => "DRAREBEX.SYMETEC.ColorPoc";
	}

	public static class DeviceInfo
	{
		public static DevicePlatform Platform => DevicePlatform.Android;
	}

	public enum DevicePlatform
	{
		Android
	}
}
