using System;
using System.IO;
using System.Net.Http;
using System.Reflection;
using Xamarin.Essentials;

namespace DRAREBEX.SYMETEC.MobileApp.BrandFiles
{
    /// <summary>
    /// Where the brand's data files and images come from: the copies refreshed from the data
    /// server (folder BrandFiles in the app data folder) first, else the ones embedded in the app.
    /// </summary>
    internal static class BrandData
    {
        /// <summary>
        /// Environment variable naming the data server's base URL; unset, the app keeps to the
        /// embedded data.
        /// </summary>
        public const string DataUrlVariable = "DCP_DATA_URL";

        private const string ResourcePrefix = "DRAREBEX.SYMETEC.MobileApp.BrandFiles.Data.";

        private static readonly HttpClient _Client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };

        public static string DataServerUrl => Environment.GetEnvironmentVariable(DataUrlVariable);

        public static string SyncedPath(string fileName)
        {
            string folder = Path.Combine(FileSystem.AppDataDirectory, "BrandFiles");
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, fileName);
        }

        /// <summary>
        /// The embedded file's stream, or null when the app has no such file.
        /// </summary>
        public static Stream OpenResource(string fileName)
        {
            return typeof(BrandData).GetTypeInfo().Assembly.GetManifestResourceStream(ResourcePrefix + Path.GetFileName(fileName));
        }

        /// <summary>
        /// A URL of the data server: absolute URLs stay as they are, others are taken relative to
        /// the server's base URL. Null without a server.
        /// </summary>
        public static string ServerUrl(string url)
        {
            if (Uri.TryCreate(url, UriKind.Absolute, out Uri absolute) && (absolute.Scheme == Uri.UriSchemeHttp || absolute.Scheme == Uri.UriSchemeHttps))
            {
                return url;
            }

            if (string.IsNullOrEmpty(DataServerUrl))
            {
                return null;
            }

            return DataServerUrl.TrimEnd('/') + "/" + url.TrimStart('/');
        }

        public static byte[] Download(string url)
        {
            return _Client.GetByteArrayAsync(url).GetAwaiter().GetResult();
        }

        /// <summary>
        /// Writes a brand file to the path given: from the data server when the data did not come
        /// from the app and a server is named, else the embedded copy. False when it could not be had.
        /// </summary>
        public static bool SaveTo(string source, bool fromResource, string destination)
        {
            try
            {
                Directory.CreateDirectory(Path.GetDirectoryName(destination));

                string url = fromResource ? null : ServerUrl(source);
                if (url != null)
                {
                    File.WriteAllBytes(destination, Download(url));
                    return true;
                }

                using (Stream resource = OpenResource(source))
                {
                    if (resource == null)
                    {
                        return false;
                    }

                    using (var file = File.Create(destination))
                    {
                        resource.CopyTo(file);
                    }
                    return true;
                }
            }
            catch (Exception ex) when (ex is IOException || ex is HttpRequestException || ex is System.Threading.Tasks.TaskCanceledException || ex is UnauthorizedAccessException)
            {
                return false;
            }
        }
    }
}
