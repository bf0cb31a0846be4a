// Stand-in for Xamarin.Essentials SecureStorage: kept in a file under the app data folder
// (there is no device key store here).
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
	public static class SecureStorage
	{
		const string FileName = "securestorage.txt";

		public static Task<string> GetAsync(string key)
		{
			return Task.FromResult(KeyValueFile.Get(FileName, key));
		}

		public static Task SetAsync(string key, string value)
		{
			KeyValueFile.Set(FileName, key, value);
			return Task.CompletedTask;
		}

		public static void RemoveAll()
		{
			KeyValueFile.Clear(FileName);
		}
	}
}
