using System.IO;
using Newtonsoft.Json;
using Xamarin.Essentials;

namespace DRAREBEX.SYMETEC.MobileApp.BrandFiles
{
    /// <summary>
    /// Reads, saves and deletes JSON files (the user's profile and order) in the app data folder.
    /// </summary>
    public static class JsonFileHelper
    {
        /// <summary>
        /// The file's object, or null when the file is absent.
        /// </summary>
        public static T ReadFile<T>(string fileName) where T : class
        {
            string path = GetPath(fileName);

            if (!File.Exists(path))
            {
                return null;
            }

            return JsonConvert.DeserializeObject<T>(File.ReadAllText(path));
        }

        public static void SaveFile(string fileName, object data)
        {
            string json = JsonConvert.SerializeObject(data);

            // Saves come from property-change events on any thread, so writes are serialised.
            lock (_Lock)
            {
                File.WriteAllText(GetPath(fileName), json);
            }
        }

        public static void DeleteFile(string fileName)
        {
            string path = GetPath(fileName);

            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }

        private static readonly object _Lock = new object();

        private static string GetPath(string fileName)
        {
            return Path.Combine(FileSystem.AppDataDirectory, fileName);
        }
    }
}
