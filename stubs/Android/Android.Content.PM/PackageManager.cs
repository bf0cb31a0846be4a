// Stand-in for Android.Content.PM.PackageManager and PackageInfo: the installed package's version, as its
// AndroidManifest.xml declares it (versionName, versionCode).
using System;

namespace Android.Content.PM
{
	public class PackageManager : Java.Lang.Object
	{
		public class NameNotFoundException : Exception
		{
			public NameNotFoundException(string name) : base(name)
			{
			}
		}

		public PackageInfo GetPackageInfo(string packageName, int flags)
		{
			var manifest = AndroidManifest.Load();
			if (packageName != manifest.PackageName)
				throw new NameNotFoundException(packageName);
			return new PackageInfo { VersionName = manifest.VersionName, VersionCode = manifest.VersionCode };
		}
	}

	public class PackageInfo : Java.Lang.Object
	{
		public string VersionName { get; set; }

		public int VersionCode { get; set; }
	}
}
