// Stand-in for Xamarin.Essentials VersionTracking: the launches are recorded in a file under
// the app data folder.
using System;
using System.Collections.Generic;

namespace Xamarin.Essentials
{
	public static class VersionTracking
	{
		const string FileName = "versiontracking.txt";
		const string LaunchedKey = "launched";

		static readonly Dictionary<string, bool> _firstLaunchEver = new Dictionary<string, bool>();

		/// <summary>
		/// Records this launch in the app data folder; the launch is the first ever when no
		/// earlier one was recorded there.
		/// </summary>
		public static void Track()
		{
			var folder = FileSystem.AppDataDirectory;
			lock (_firstLaunchEver)
			{
				_firstLaunchEver[folder] = KeyValueFile.Get(FileName, LaunchedKey) == null;
				KeyValueFile.Set(FileName, LaunchedKey, AppInfo.VersionString);
			}
		}

		/// <summary>
		/// True when no launch was recorded in the app data folder before this one; the first
		/// question in a folder tracks the launch.
		/// </summary>
		public static bool IsFirstLaunchEver
		{
			get
			{
				var folder = FileSystem.AppDataDirectory;
				lock (_firstLaunchEver)
				{
					if (!_firstLaunchEver.ContainsKey(folder))
					{
						Track();
					}
					return _firstLaunchEver[folder];
				}
			}
		}
	}
}
