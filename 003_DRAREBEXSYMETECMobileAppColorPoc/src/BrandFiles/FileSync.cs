/*
 * Loads the brand's JSON data and lists the images that data needs. The constructor reads
 * DcpFiles.json first, since its file names drive every other read. It then fills CollectionImages
 * and ProjectImages with BrandImage entries, whose paths and FromResource flags come from that
 * data; nothing is saved until a caller calls SaveFile. Each Get method rereads its file on every
 * call through ReadData, which prefers a synced copy in the app data folder over the embedded one.
 * StartSyncing runs Sync on a worker thread, which downloads newer data files into that folder and
 * rewrites the local DcpFiles.json with the server's dates.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Newtonsoft.Json;

namespace DRAREBEX.SYMETEC.MobileApp.BrandFiles
{
    /// <summary>
    /// The brand's data files (colours, collections, rooms, relations, products, colour readers,
    /// painters), as listed by DcpFiles.json. Each is read from the copy the last sync saved, else
    /// from the one embedded in the app.
    /// </summary>
    public class FileSync
    {
        private const string DcpFilesName = "DcpFiles.json";
        private const string PaintersName = "Painters.json";

        /// <summary>
        /// Names and last-saved dates of the data files in use; Sync compares these dates with the
        /// ones in the server's list.
        /// </summary>
        public DcpFiles DcpFiles { get; private set; }

        /// <summary>
        /// Tab images (Collections/TabImages) and collection images (Collections/ThumbImages and
        /// Collections/HeroImages).
        /// </summary>
        public List<BrandImage> CollectionImages { get; } = new List<BrandImage>();

        /// <summary>
        /// Room photos (Rooms/p_&lt;PhotoID&gt;) and surface masks (Rooms/s_&lt;SurfaceID&gt;.png).
        /// </summary>
        public List<BrandImage> ProjectImages { get; } = new List<BrandImage>();

        public FileSync()
        {
            // Must run before the two Set calls, because they take the collections and rooms file
            // names from it.
            DcpFiles = ReadData<DcpFiles>(DcpFilesName, out _);
            SetCollectionImages();
            SetProjectImages();
        }

        #region Data files

        public PaintableRooms GetPaintableRooms()
        {
            // FromResource is kept on the rooms so their images are later fetched from the same
            // place as the data: the embedded copies when the JSON came from the app, the server
            // otherwise.
            var rooms = ReadData<PaintableRooms>(DcpFiles.PaintableRoomsDataUrl, out bool fromResource);
            if (rooms != null)
            {
                rooms.FromResource = fromResource;
            }
            return rooms;
        }

        public List<Color> GetColors(string fileName)
        {
            // Null when the file exists in neither place or has no Colors or Items; each
            // null-conditional stops the chain there.
            return ReadData<AllColors>(fileName, out _)?.Colors?.Items;
        }

        /// <summary>
        /// Builds the groupings from the collection tabs by their TabType: "Families" (families,
        /// each with the collections under it as sub-families), "Trends", "Styles" and "Curated".
        /// </summary>
        public ColorGroupings GetColorGroupings()
        {
            var all = ReadData<AllCollections>(DcpFiles.CollectionsDataUrl, out _);
            if (all == null)
            {
                return null;
            }

            var collections = all.Collections.Items;
            var groupings = new ColorGroupings();

            // Tabs are walked in DisplayOrder, so families and curated collections are added in
            // that order. A second Trends or Styles tab replaces the first one. Any TabType other
            // than Families, Trends and Styles, including Curated, lands in CuratedCollections.
            foreach (var tab in all.Tabs.Items.OrderBy(x => x.DisplayOrder))
            {
                switch (tab.TabType)
                {
                    case "Families":
                        // Two levels: a collection whose Parent is the tab's Name is a family, and
                        // a collection whose Parent is that family's CollectionName is a
                        // sub-family. For example, tab T with collection A (Parent T) and
                        // collection B (Parent A) gives one family A holding B.
                        foreach (var family in collections.Where(x => x.Parent == tab.Name).OrderBy(x => x.DisplayOrder))
                        {
                            var subFamilies = collections.Where(x => x.Parent == family.CollectionName).OrderBy(x => x.DisplayOrder).ToList();
                            // A sub-family's preview is its own colours.
                            groupings.Families.Add(new ColorFamily(family, subFamilies, subFamilies) { DisplayOrder = family.DisplayOrder });
                        }
                        break;
                    case "Trends":
                        groupings.Trends = new CuratedCollection(tab, collections);
                        break;
                    case "Styles":
                        groupings.Styles = new CuratedCollection(tab, collections);
                        break;
                    default:
                        groupings.CuratedCollections.Add(new CuratedCollection(tab, collections));
                        break;
                }
            }

            return groupings;
        }

        public Relations GetRelations()
        {
            return ReadData<Relations>(DcpFiles.RelationsDataUrl, out _);
        }

        public Products GetProductData()
        {
            return ReadData<Products>(DcpFiles.ProductDataUrl, out _);
        }

        public ColorReaders GetColorReaderDevices()
        {
            return ReadData<ColorReaders>(DcpFiles.DevicesDataUrl, out _);
        }

        public List<Painter> GetPainters()
        {
            return ReadData<List<Painter>>(PaintersName, out _);
        }

        #endregion

        #region Syncing

        /// <summary>
        /// With a data server named (DCP_DATA_URL), fetches its DcpFiles.json in the background and
        /// saves each data file newer than the one in use, for the next start. Without one it does
        /// nothing.
        /// </summary>
        public void StartSyncing()
        {
            // Without a server nothing is fetched, and the app keeps reading whatever synced or
            // embedded copies exist.
            if (string.IsNullOrEmpty(BrandData.DataServerUrl))
            {
                return;
            }

            // Runs off the calling thread because Download blocks until the HTTP call ends; the
            // caller gets no task to await.
            Task.Run(() => Sync());
        }

        private void Sync()
        {
            try
            {
                // ServerUrl joins the base URL and the list's name with exactly one slash between
                // them.
                var serverFiles = JsonConvert.DeserializeObject<DcpFiles>(System.Text.Encoding.UTF8.GetString(BrandData.Download(BrandData.ServerUrl(DcpFilesName))));

                // Each file is judged on its own dates. An exception from any download stops the
                // remaining files and skips the rewrite below, so the local dates stay old and the
                // next sync tries those files again.
                SyncFile(serverFiles.ColorsDataUrl, serverFiles.ColorsDataLastSaved, DcpFiles.ColorsDataUrl, DcpFiles.ColorsDataLastSaved);
                SyncFile(serverFiles.RelationsDataUrl, serverFiles.RelationsDataLastSaved, DcpFiles.RelationsDataUrl, DcpFiles.RelationsDataLastSaved);
                SyncFile(serverFiles.PaintableRoomsDataUrl, serverFiles.PaintableRoomsDataLastSaved, DcpFiles.PaintableRoomsDataUrl, DcpFiles.PaintableRoomsDataLastSaved);
                SyncFile(serverFiles.CollectionsDataUrl, serverFiles.CollectionsDataLastSaved, DcpFiles.CollectionsDataUrl, DcpFiles.CollectionsDataLastSaved);
                SyncFile(serverFiles.DevicesDataUrl, serverFiles.DevicesDataLastSaved, DcpFiles.DevicesDataUrl, DcpFiles.DevicesDataLastSaved);
                SyncFile(serverFiles.ProductDataUrl, serverFiles.ProductDataLastSaved, DcpFiles.ProductDataUrl, DcpFiles.ProductDataLastSaved);

                // The local list keeps the local file names with the server's dates.
                serverFiles.ColorsDataUrl = DcpFiles.ColorsDataUrl;
                serverFiles.RelationsDataUrl = DcpFiles.RelationsDataUrl;
                serverFiles.PaintableRoomsDataUrl = DcpFiles.PaintableRoomsDataUrl;
                serverFiles.CollectionsDataUrl = DcpFiles.CollectionsDataUrl;
                serverFiles.DevicesDataUrl = DcpFiles.DevicesDataUrl;
                serverFiles.ProductDataUrl = DcpFiles.ProductDataUrl;
                File.WriteAllText(BrandData.SyncedPath(DcpFilesName), JsonConvert.SerializeObject(serverFiles));
            }
            catch (Exception ex) when (ex is IOException || ex is System.Net.Http.HttpRequestException || ex is TaskCanceledException || ex is JsonException)
            {
                // Failures are only reported to App Center; files saved before the failure stay in
                // place.
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }
        }

        private void SyncFile(string url, DateTime serverSaved, string localName, DateTime localSaved)
        {
            // Downloads only when the server copy is strictly newer: a later server date triggers
            // a download, and equal dates skip the file. An empty server URL also skips it.
            if (!string.IsNullOrEmpty(url) && serverSaved > localSaved)
            {
                var data = BrandData.Download(BrandData.ServerUrl(url));
                // Path.GetFileName drops any folder from the local name, which matches how
                // ReadData and OpenResource look the file up.
                File.WriteAllBytes(BrandData.SyncedPath(Path.GetFileName(localName)), data);
            }
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Reads a data file: the synced copy when there is one (fromResource false), else the
        /// embedded one. Null when neither exists.
        /// </summary>
        private T ReadData<T>(string fileName, out bool fromResource) where T : class
        {
            // Set before any return so the out value is always assigned; it stays false for a
            // synced copy and for a null result.
            fromResource = false;
            // Only the file-name part counts, so "Data/Colors.json" and "Colors.json" map to the
            // same synced file.
            string synced = BrandData.SyncedPath(Path.GetFileName(fileName));

            // A synced copy wins whenever one exists, with no date check against the embedded
            // copy.
            if (File.Exists(synced))
            {
                return JsonConvert.DeserializeObject<T>(File.ReadAllText(synced));
            }

            using (var stream = BrandData.OpenResource(fileName))
            {
                if (stream == null)
                {
                    return null;
                }

                // Set only once the embedded stream has been found.
                fromResource = true;
                using (var reader = new StreamReader(stream))
                {
                    return JsonConvert.DeserializeObject<T>(reader.ReadToEnd());
                }
            }
        }

        private void SetCollectionImages()
        {
            var all = ReadData<AllCollections>(DcpFiles.CollectionsDataUrl, out bool fromResource);
            if (all == null)
            {
                return;
            }

            // Images go under MyDocuments/Collections, not under the app data folder used for the
            // synced data.
            string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Collections");

            foreach (var tab in all.Tabs.Items.Where(x => !string.IsNullOrEmpty(x.ImageName)))
            {
                CollectionImages.Add(new BrandImage(ImageSource(tab.ImageName), Path.Combine(folder, "TabImages", tab.ImageName), fromResource));
            }

            // Family tabs keep a colour in DisplayAs, not an image.
            var familyTabs = all.Tabs.Items.Where(x => x.TabType == "Families").Select(x => x.Name).ToList();
            // Collections under a family tab are families, and their names mark the sub-families
            // below them. Both kinds show a colour, so the filter below leaves them out, and only
            // other collections with DisplayAs get images.
            var familyNames = all.Collections.Items.Where(x => familyTabs.Contains(x.Parent)).Select(x => x.CollectionName).ToList();

            foreach (var collection in all.Collections.Items.Where(x => !string.IsNullOrEmpty(x.DisplayAs) && !familyTabs.Contains(x.Parent) && !familyNames.Contains(x.Parent)))
            {
                // Thumb and hero images share one source. For example, DisplayAs "x.jpg" gives the
                // source "Images/x.jpg", saved to both ThumbImages/x.jpg and HeroImages/x.jpg.
                CollectionImages.Add(new BrandImage(ImageSource(collection.DisplayAs), Path.Combine(folder, "ThumbImages", collection.DisplayAs), fromResource));
                CollectionImages.Add(new BrandImage(ImageSource(collection.DisplayAs), Path.Combine(folder, "HeroImages", collection.DisplayAs), fromResource));
            }
        }

        private void SetProjectImages()
        {
            // GetPaintableRooms rereads the rooms file and carries its FromResource flag.
            var rooms = GetPaintableRooms();
            if (rooms == null)
            {
                return;
            }

            foreach (var photo in rooms.Photos.Items)
            {
                // PhotoPath and SurfacePath give the same paths that GetResource saves to, so
                // FileSaved reflects files saved by either route.
                ProjectImages.Add(new BrandImage(photo.DisplayImageUrl, GetResource.PhotoPath(photo), rooms.FromResource));
            }

            foreach (var surface in rooms.Surfaces.Items)
            {
                ProjectImages.Add(new BrandImage(surface.MaskUrl, GetResource.SurfacePath(surface), rooms.FromResource));
            }
        }

        /// <summary>
        /// Collection images sit in the data's Images folder.
        /// </summary>
        private static string ImageSource(string imageName)
        {
            // SaveTo looks up the embedded copy by file name only, so the folder matters only for
            // server URLs: "Images/a.png" is fetched from the server base plus "/Images/a.png".
            return "Images/" + imageName;
        }

        #endregion
    }
}
