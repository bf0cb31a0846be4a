/**
 * NoneMaskedImageForRecoloring.cs
 *
 * This class is used by the CustomImageRenderer control to help
 * Recolor an image on the UI thread (from the original)
 *
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using SkiaSharp;
using System;
using System.IO;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using static DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes
{
    /// <summary>
    /// Loads a saved room photo by ID into raw pixel data and wraps it for recoloring.
    /// </summary>
    public class NonMaskedImageForRecoloring
    {

        public MaskedSectionToGreyScale ImageToColor;
        public RawData SourceImage;
        public int PhotoID;

        public NonMaskedImageForRecoloring(int photoID)
        {
            SetRoomImages(photoID);
        }

        public void SetRoomImages(int photoID)
        {
            // PhotoID is reset first, so it stays 0 when the ID is not positive, the photo is
            // unknown, the file is missing or no pixel data comes back. SourceImage and
            // ImageToColor are not reset and keep any earlier values.
            PhotoID = 0;
            if (photoID > 0)
            {
                // Looks the photo up in the paintable rooms store; a missing entry leaves
                // everything unchanged apart from PhotoID.
                var photo = Globals.DataStore.PaintableRooms.Photos.Items.Where(x => x.PhotoID == photoID).FirstOrDefault();
                if (photo != null)
                {
                    RawData GreyScaledData = null;
                    var MyDocuments = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                    var roomsFolder = Path.Combine(MyDocuments, "Rooms");
                    // For photo 12 the file is Documents/Rooms/p_12.png.
                    var roomPhotoFile = Path.Combine(roomsFolder, "p_" + photo.PhotoID.ToString() + ".png");
                    if (File.Exists(roomPhotoFile))
                    {
                        // The decoded bitmap is disposed when the using block ends; only the
                        // RawData built from it is kept.
                        using (SKBitmap image = SKBitmap.Decode(roomPhotoFile))
                        {
                            GreyScaledData = ColorPoc.Helpers.ColorTools.GetRawImage(image);
                        }
                        if (GreyScaledData != null)
                        {
                            this.SourceImage = GreyScaledData;
                            // The same pixel data is passed as both constructor arguments.
                            this.ImageToColor = new MaskedSectionToGreyScale(GreyScaledData, GreyScaledData);
                            this.PhotoID = photo.PhotoID;
                        }
                    }
                }

            }


        }
    }
}
