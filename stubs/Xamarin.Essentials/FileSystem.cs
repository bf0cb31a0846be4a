// Stand-in for Xamarin.Essentials FileSystem: the app data folder on this machine.
using System;
using System.IO;

namespace Xamarin.Essentials
{
	public static class FileSystem
	{
		/// <summary>
		/// The folder named by ESSENTIALS_APP_DATA when set, else the app's folder under the user's
		/// local application data; read at each call and created on first use.
		/// </summary>
		public static string AppDataDirectory
		{
			get
			{
				var path = Environment.GetEnvironmentVariable("ESSENTIALS_APP_DATA");
				if (string.IsNullOrEmpty(path))
				{
					path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "DRAREBEX.SYMETEC.ColorPoc");
				}
				Directory.CreateDirectory(path);
				return path;
			}
		}

		/// <summary>
		/// The "cache" folder inside the app data folder.
		/// </summary>
		public static string CacheDirectory
		{
			get
			{
				var path = Path.Combine(AppDataDirectory, "cache");
				Directory.CreateDirectory(path);
				return path;
			}
		}
	}
}
