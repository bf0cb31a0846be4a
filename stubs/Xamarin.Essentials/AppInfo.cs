// Stand-in for Xamarin.Essentials AppInfo and DeviceInfo: plain values for the app on the
// Android host.
namespace Xamarin.Essentials
{
	public static class AppInfo
	{
		public static string Name => "ColorPoc";

		public static string PackageName => "DRAREBEX.SYMETEC.ColorPoc";

		public static string VersionString => "1.0";
	}

	public static class DeviceInfo
	{
		public static DevicePlatform Platform => DevicePlatform.Android;
	}

	public readonly struct DevicePlatform
	{
		public static DevicePlatform Android { get; } = new DevicePlatform("Android");

		public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");

		readonly string _name;

		DevicePlatform(string name)
		{
			_name = name;
		}

		public static bool operator ==(DevicePlatform left, DevicePlatform right) => left._name == right._name;

		public static bool operator !=(DevicePlatform left, DevicePlatform right) => left._name != right._name;

		public override bool Equals(object obj) => obj is DevicePlatform other && other == this;

		public override int GetHashCode() => _name == null ? 0 : _name.GetHashCode();

		public override string ToString() => _name ?? string.Empty;
	}
}
