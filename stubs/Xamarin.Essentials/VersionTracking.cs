// Stand-in for Xamarin.Essentials VersionTracking: the launches are recorded in a file under
// the app data folder.
namespace Xamarin.Essentials
{
	public static class VersionTracking
	{
		const string FileName = "versiontracking.txt";
		const string LaunchedKey = "launched";

		static bool? _firstLaunchEver;

		/// <summary>
		/// Records this launch in the app data folder; the launch is the first ever when no
		/// earlier one was recorded there.
		/// </summary>
		public static void Track()
		{
			_firstLaunchEver = KeyValueFile.Get(FileName, LaunchedKey) == null;
			KeyValueFile.Set(FileName, LaunchedKey, bool.TrueString);
		}

		/// <summary>
		/// True when no launch was recorded in the app data folder before this one; the first
		/// question tracks the launch when nothing did yet.
		/// </summary>
		public static bool IsFirstLaunchEver
		{
			get
			{
				if (_firstLaunchEver == null)
				{
					Track();
				}
				return _firstLaunchEver.Value;
			}
		}
	}
}
