/*
 * Holds one shared application-wide store, `Globals.DataStore`, and builds the pixel data needed
 * to recolour a room photo. Other code fills the store's catalogue fields (rooms, colours,
 * relations, products, painters). The notifying properties (user, order, device reading type,
 * Bluetooth connector, last photo index) raise change events from their setters.
 * `ImageForRecoloring` looks up a photo and its surfaces in `DataStore.PaintableRooms`, loads
 * cached files from a Rooms folder under the documents directory, and fetches them through
 * `GetResource` when they are absent. It then hands the pixels to `MaskedSectionToGreyScale`. If
 * that path yields no usable photo and mask, it falls back to an embedded image and mask and
 * reports each failure through `Crashes.TrackError`.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.DependencyServices;
using DRAREBEX.SYMETEC.MobileApp.BrandFiles;
using Microsoft.AppCenter.Crashes;
using System.Linq;
using SkiaSharp;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using System.Reflection;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes
{
    /// <summary>
    /// The catalogue fields are plain public fields, so assigning them raises no event. Only the
    /// five properties below notify listeners.
    /// </summary>
    public class Globals
    {
        /// <summary>
        /// A plain field that starts true. Changing it raises no event.
        /// </summary>
        public bool HasInternet = true;

        public bool HasEcommerce => true;

        /// <summary>
        /// `PropertyChanged` fires for all five notifying properties. `CurrentDeviceTypeChanged`
        /// fires only from `CurrentDeviceReadingType`, and `UserInfoChanged` fires only from
        /// `UserInfo`.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public event PropertyChangedEventHandler CurrentDeviceTypeChanged;

        public event PropertyChangedEventHandler UserInfoChanged;

        /// <summary>
        /// The shared instance that the rest of the app reads. `ImageForRecoloring` dereferences
        /// `PaintableRooms` through it for any positive photo ID, so that field must be filled
        /// before such an image is built.
        /// </summary>
        public static readonly Globals DataStore = new Globals();

        public List<ImageForRecoloring> ImagesForRecoloring = new List<ImageForRecoloring>();

        public Dictionary<string, string> RemoteTextKeys = new Dictionary<string, string>();

        public FileSync FileSync;

        public PaintableRooms PaintableRooms;

        public List<Color> AllColors;

        public ColorGroupings ColorGroupings;

        public Relations AllRelations;

        public ColorReaders AppColorReadersData;

        public TermsToBlock TermsToBlock;

        public Products ProductData;

        public List<Painter> FindPainters;

        private User _UserInfo;

        public User UserInfo
        {
            get => _UserInfo;

            set
            {
                    _UserInfo = value;
                    // Inside a property setter, `GetCurrentMethod` returns a name such as
                    // "set_UserInfo", so the `Replace` yields "UserInfo" as the event's property
                    // name. Both events fire on every assignment, including null or an unchanged
                    // value, with `PropertyChanged` first.
                    OnPropertyChanged(new PropertyChangedEventArgs(System.Reflection.MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
                    OnUserInfoChanged(new PropertyChangedEventArgs(System.Reflection.MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }
        }

        /// <summary>
        /// Starts as an empty `Order`, so readers get a non-null object before anything is
        /// assigned. Its setter raises only `PropertyChanged`.
        /// </summary>
        private Order _CurrentOrder = new Order();
        public Order CurrentOrder {
            get => _CurrentOrder;
            set
            {
                _CurrentOrder = value;
                OnPropertyChanged(new PropertyChangedEventArgs(System.Reflection.MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }
        }

        private DeviceReadingType _CurrentDeviceReadingType;

        public DeviceReadingType CurrentDeviceReadingType
        {
            get => _CurrentDeviceReadingType;

            set
            {
                _CurrentDeviceReadingType = value;
                OnPropertyChanged(new PropertyChangedEventArgs(System.Reflection.MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
                // `CurrentDeviceTypeChanged` is raised after `PropertyChanged`, so general
                // listeners see the new value first.
                OnDeviceTypeChanged(new PropertyChangedEventArgs(System.Reflection.MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }
        }

        private IBluetoothConnector _BluetoothConnector;

        public IBluetoothConnector BluetoothConnector
        {
            get => _BluetoothConnector;

            set
            {
                    _BluetoothConnector = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(System.Reflection.MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }
        }

        /// <summary>
        /// Starts at -1 rather than 0.
        /// </summary>
        private int _LastPhotoIndex = -1;

        public int LastPhotoIndex
        {
            get => _LastPhotoIndex;

            set
            {
                _LastPhotoIndex = value;
                OnPropertyChanged(new PropertyChangedEventArgs(System.Reflection.MethodBase.GetCurrentMethod().Name.Replace("set_", "")));
            }
        }

        /// <summary>
        /// Its signature fits a collection-changed handler. It raises both user events with the
        /// fixed name "UserInfo" from `nameof`.
        /// </summary>
        private void UserInfo_Changed(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(UserInfo)));
            OnUserInfoChanged(new PropertyChangedEventArgs(nameof(UserInfo)));
        }

        /// <summary>
        /// The null-conditional invoke makes raising with no subscribers a no-op. These methods are
        /// virtual so a subclass can intercept each event.
        /// </summary>
        protected virtual void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            PropertyChanged?.Invoke(this, e);
        }
        protected virtual void OnUserInfoChanged(PropertyChangedEventArgs e)
        {
            UserInfoChanged?.Invoke(this, e);
        }
        protected virtual void OnDeviceTypeChanged(PropertyChangedEventArgs e)
        {
            CurrentDeviceTypeChanged?.Invoke(this, e);
        }
    }

    /// <summary>
    /// Holds one room photo's source pixels and its greyscale-and-recolour object. The constructor
    /// performs the whole load immediately.
    /// </summary>
    public class ImageForRecoloring
    {
        public MaskedSectionToGreyScale ImageToColor;
        public bool HasMultipleMasks;
        public RawData SourceImage;
        public int PhotoID;
        public bool FromPNG = false;

        public ImageForRecoloring(int photoID)
        { 
            SetRoomImages(photoID);
        }

        public void SetRoomImages(int photoID)
        {
            // Reset to 0 first and set to the real ID only once both the photo and its first mask
            // load. A `PhotoID` of 0 after return therefore means the embedded fallback is in use.
            PhotoID = 0; 
            Assembly assembly = this.GetType().GetTypeInfo().Assembly;
            RawData bitmap = null;
            bool found = false;
            if (photoID > 0)
            {
                // A photo ID with no matching entry leaves `photo` null. That skips straight to
                // the fallback, logging only "not found".
                Photo photo = Globals.DataStore.PaintableRooms.Photos.Items.Where(x => x.PhotoID == photoID).FirstOrDefault();
                if (photo != null)
                {
                    RawData photoRawData = null;
                    string myPictures = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                    string directoryPath = System.IO.Path.Combine(myPictures, "Rooms");
                    string photoFileType = "jpg";
                    // The display URL's extension picks the cache file name, case-insensitively.
                    // For example, photo 12 with a URL ending ".PNG" becomes p_12.png and sets
                    // `FromPNG`; any other ending becomes p_12.jpg.
                    if (photo.DisplayImageUrl.ToLower().EndsWith("png"))
                    {
                        photoFileType = "png";
                        this.FromPNG = true;
                    }
                    string photoFilePath = System.IO.Path.Combine(directoryPath, "p_" + photo.PhotoID.ToString() + "." + photoFileType);
                    // When the file isn't cached, `GetSavePhoto` supplies a path. An empty return
                    // signals failure and keeps the original path, so the existence check below
                    // fails and logs "does not exist".
                    if (!System.IO.File.Exists(photoFilePath))
                    {
                        string saveFileName = GetResource.GetSavePhoto(photo, Globals.DataStore.PaintableRooms.FromResource);
                        if (saveFileName == string.Empty)
                        {
                            Crashes.TrackError(new System.Exception("Photo : " + photo.PhotoID.ToString() + " did not save and with FromResource: " + Globals.DataStore.PaintableRooms.FromResource.ToString() + "!"));
                        }
                        else
                        {
                            photoFilePath = saveFileName;
                        }
                    }
                    if (System.IO.File.Exists(photoFilePath))
                    {
                        // The `SKBitmap` is disposed once `GetRawImage` has returned the pixel
                        // data.
                        using (var image = SkiaSharp.SKBitmap.Decode(photoFilePath))
                        {
                            photoRawData = image.GetRawImage();
                        }
                        RawData surface1Mask = null;
                        RawData surface2Mask = null;
                        RawData surface3Mask = null;
                        RawData surface4Mask = null;
                        // Exactly four surfaces for this photo select the multi-mask path, ordered
                        // by `SurfaceNumber`: the lowest becomes the full mask and the next three
                        // fill the 60, 30 and 10 slots. Any other count (0, 1, 3, 5, …) uses the
                        // first matching surface in list order. With no match that surface is
                        // null, giving a null mask.
                        if (Globals.DataStore.PaintableRooms.Surfaces.Items.Where(x => x.PhotoID == photoID).Count() == 4)
                        {
                            this.HasMultipleMasks = true;
                            var surfaces = Globals.DataStore.PaintableRooms.Surfaces.Items.Where(x => x.PhotoID == photoID).OrderBy(x => x.SurfaceNumber).Take(4);
                            surface1Mask = GetMask(surfaces.ElementAt(0), photo.PhotoID, photo.RoomID, directoryPath);
                            surface2Mask = GetMask(surfaces.ElementAt(1), photo.PhotoID, photo.RoomID, directoryPath);
                            surface3Mask = GetMask(surfaces.ElementAt(2), photo.PhotoID, photo.RoomID, directoryPath);
                            surface4Mask = GetMask(surfaces.ElementAt(3), photo.PhotoID, photo.RoomID, directoryPath);
                        }
                        else
                        {
                            this.HasMultipleMasks = false;
                            Surface surface = Globals.DataStore.PaintableRooms.Surfaces.Items.Where(x => x.PhotoID == photoID).FirstOrDefault();
                            surface1Mask = GetMask(surface, photo.PhotoID, photo.RoomID, directoryPath);
                        }
                        // Success needs the photo pixels and the first mask. If any of the three
                        // sub-masks is missing, the single-mask constructor is used while
                        // `HasMultipleMasks` stays true.
                        if (photoRawData != null && surface1Mask != null)
                        {
                            SourceImage = photoRawData;
                            PhotoID = photo.PhotoID;
                            found = true;
                            if (HasMultipleMasks && surface2Mask != null && surface3Mask != null && surface4Mask != null)
                            {
                                ImageToColor = new MaskedSectionToGreyScale(photoRawData, surface1Mask, surface2Mask, surface3Mask, surface4Mask);
                            }
                            else
                            {
                                ImageToColor = new MaskedSectionToGreyScale(photoRawData, surface1Mask);
                            }
                        }
                    }
                    else
                    {
                        Crashes.TrackError(new System.Exception("Photo : " + photo.PhotoID.ToString() + " does not exist!"));
                    }
                }
            }
            else
            {
                // A non-positive ID is logged here and again below as "not found", producing two
                // errors.
                Crashes.TrackError(new System.Exception("Photo : " + photoID.ToString() + " does not exist!"));
            }
            if (found == false)
            {
                Crashes.TrackError(new System.Exception("Photo : " + photoID.ToString() + " not found!"));
                // The fallback reads embedded resources by their full manifest names, which must
                // match how the files are embedded. `SKManagedStream` lets Skia decode from the
                // .NET stream. `PhotoID` stays 0.
                using (Stream stream = assembly.GetManifestResourceStream("DRAREBEX.SYMETEC.MobileApp.ColorPoc.DRAREBEX8445K.jpg"))
                {
                    using (var manStream = new SKManagedStream(stream))
                    {
                        using (var image = SkiaSharp.SKBitmap.Decode(manStream))
                        {
                            bitmap = image.GetRawImage();
                        }
                    }
                }
                RawData maskBitmap = null;
                using (Stream stream = assembly.GetManifestResourceStream("DRAREBEX.SYMETEC.MobileApp.ColorPoc.DRAREBEX8445K_Mask.png"))
                {
                    using (var manStream = new SKManagedStream(stream))
                    {
                        using (var image = SkiaSharp.SKBitmap.Decode(manStream))
                        {
                            maskBitmap = image.GetRawImage();
                        }
                    }
                }
                SourceImage = bitmap;
                ImageToColor = new MaskedSectionToGreyScale(bitmap, maskBitmap);
            }
        }

        /// <summary>
        /// Mirrors the photo logic: it looks for s_{SurfaceID}.png in the same folder and otherwise
        /// asks `GetSavedSurface` for it. It returns null when the surface is null or no file ends
        /// up existing, and the caller treats a null first mask as failure.
        /// </summary>
        private RawData GetMask(Surface surface, int photoID, int roomID, string folder)
        {
            RawData maskImageData = null;
            if (surface != null)
            {
                string maskFilePath = System.IO.Path.Combine(folder, "s_" + surface.SurfaceID.ToString() + ".png");
                if (!System.IO.File.Exists(maskFilePath))
                {
                    string saveFileName = GetResource.GetSavedSurface(surface, roomID, Globals.DataStore.PaintableRooms.FromResource);
                    if (saveFileName == string.Empty)
                    {
                        Crashes.TrackError(new System.Exception("Surface : " + surface.SurfaceID.ToString() + " did not save and with FromResource: " + Globals.DataStore.PaintableRooms.FromResource.ToString() + "!")); 
                    }
                    else
                    {
                        maskFilePath = saveFileName;
                    }
                }
                if (System.IO.File.Exists(maskFilePath))
                {
                    using (var image = SkiaSharp.SKBitmap.Decode(maskFilePath))
                    {
                        maskImageData = image.GetRawImage();
                    }
                }
                else
                {
                    Crashes.TrackError(new System.Exception("Surface : " + surface.SurfaceID.ToString() + " does not exist!"));
                }
            }
            return maskImageData;
        }
    }
}
