using System.IO;

namespace DRAREBEX.SYMETEC.MobileApp.BrandFiles
{
    /// <summary>
    /// One image of the brand data (collection or room) to be saved under the documents folder
    /// before the app uses it.
    /// </summary>
    public class BrandImage
    {
        public string Source { get; }
        public string FilePath { get; }
        public bool FromResource { get; }

        public bool FileSaved { get; private set; }

        public BrandImage(string source, string filePath, bool fromResource)
        {
            Source = source;
            FilePath = filePath;
            FromResource = fromResource;
            FileSaved = File.Exists(filePath);
        }

        public void SaveFile()
        {
            FileSaved = BrandData.SaveTo(Source, FromResource, FilePath);
        }
    }
}
