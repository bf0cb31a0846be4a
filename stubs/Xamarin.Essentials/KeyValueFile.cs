// Part of the Xamarin.Essentials stand-in: a small key/value file under the app data folder,
// the storage behind Preferences, SecureStorage and VersionTracking.
using System;
using System.Collections.Generic;
using System.IO;

namespace Xamarin.Essentials
{
	internal static class KeyValueFile
	{
		static readonly object _lock = new object();

		static string PathOf(string name) => Path.Combine(FileSystem.AppDataDirectory, name);

		/// <summary>
		/// Reads the file (one escaped "key=value" a line); a missing file is empty.
		/// </summary>
		static Dictionary<string, string> Read(string name)
		{
			lock (_lock)
			{
				var values = new Dictionary<string, string>();
				var path = PathOf(name);
				if (!File.Exists(path))
				{
					return values;
				}
				foreach (var line in File.ReadAllLines(path))
				{
					var index = line.IndexOf('=');
					if (index > 0)
					{
						values[Uri.UnescapeDataString(line.Substring(0, index))] = Uri.UnescapeDataString(line.Substring(index + 1));
					}
				}
				return values;
			}
		}

		public static string Get(string name, string key)
		{
			return Read(name).TryGetValue(key, out var value) ? value : null;
		}

		/// <summary>
		/// Sets one key (null removes it) and writes the file back.
		/// </summary>
		public static void Set(string name, string key, string value)
		{
			lock (_lock)
			{
				var values = Read(name);
				if (value == null)
				{
					values.Remove(key);
				}
				else
				{
					values[key] = value;
				}
				Write(name, values);
			}
		}

		public static void Clear(string name)
		{
			lock (_lock)
			{
				var path = PathOf(name);
				if (File.Exists(path))
				{
					File.Delete(path);
				}
			}
		}

		static void Write(string name, Dictionary<string, string> values)
		{
			var lines = new List<string>();
			foreach (var pair in values)
			{
				lines.Add(Uri.EscapeDataString(pair.Key) + "=" + Uri.EscapeDataString(pair.Value));
			}
			File.WriteAllLines(PathOf(name), lines);
		}
	}
}
