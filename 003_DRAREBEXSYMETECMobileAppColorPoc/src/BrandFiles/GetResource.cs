using System;
using System.IO;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;

namespace DRAREBEX.SYMETEC.MobileApp.BrandFiles
{
    /// <summary>
    /// Saves a room's photo and surface masks into MyDocuments/Rooms, named as the recolouring
    /// code reads them.
    /// </summary>
    public static class GetResource
    {
        /// <summary>
        /// Saves the photo as p_&lt;PhotoID&gt;.png or .jpg (after its display image's ending) and
        /// gives its path, or "" when it could not be saved.
        /// </summary>
        public static string GetSavePhoto(Photo photo, bool fromResource)
        {
            string path = PhotoPath(photo);

            return BrandData.SaveTo(photo.DisplayImageUrl, fromResource, path) ? path : string.Empty;
        }

        /// <summary>
        /// Saves the surface's mask as s_&lt;SurfaceID&gt;.png and gives its path, or "" when it
        /// could not be saved.
        /// </summary>
        public static string GetSavedSurface(Surface surface, int roomId, bool fromResource)
        {
            string path = SurfacePath(surface);

            return BrandData.SaveTo(surface.MaskUrl, fromResource, path) ? path : string.Empty;
        }

        internal static string PhotoPath(Photo photo)
        {
            string fileType = photo.DisplayImageUrl.ToLower().EndsWith("png") ? "png" : "jpg";
            return Path.Combine(RoomsFolder, "p_" + photo.PhotoID.ToString() + "." + fileType);
        }

        internal static string SurfacePath(Surface surface)
        {
            return Path.Combine(RoomsFolder, "s_" + surface.SurfaceID.ToString() + ".png");
        }

        private static string RoomsFolder => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments), "Rooms");
    }
}
