// Stand-in for Xamarin.Essentials Preferences: kept in a file under the app data folder.
using System;

namespace Xamarin.Essentials
{
	public static class Preferences
	{
		const string FileName = "preferences.txt";

		public static bool Get(string key, bool defaultValue)
		{
			var value = KeyValueFile.Get(FileName, key);
			return value == null ? defaultValue : bool.Parse(value);
		}

		public static void Set(string key, bool value)
		{
			KeyValueFile.Set(FileName, key, value.ToString());
		}
	}
}
