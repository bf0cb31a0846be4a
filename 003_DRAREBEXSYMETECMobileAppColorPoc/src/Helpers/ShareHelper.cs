namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers
{
    using System.Collections.Generic;
    using System.Linq;
    using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
    using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
    using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
    using Xamarin.Forms;

    /// <summary>
    /// Share Helper.
    /// </summary>
    public class ShareHelper
    {
        /// <summary>
        /// Shared an image.
        /// </summary>
        /// <param name="viewColor"> ViewColor to share.</param>
        /// <param name="photoIndex">The photoIndex of the selected ImageForRecoloring.</param>
        /// <param name="fromPoint"> The source point from which the event was launched.</param>
        public static async void ShareImage(ViewColor viewColor, int photoIndex, string fromPoint)
        {
            var imageIndex = photoIndex;
            // An index past the end of ImagesForRecoloring falls back to the first image. With 3
            // images, index 3 becomes 0.
            if (imageIndex >= Globals.DataStore.ImagesForRecoloring.Count())
            {
                imageIndex = 0;
            }

            var swipable = new SwipableColor(viewColor);
            var shareImageText = new ShareImageHelper(swipable, imageIndex);

            await DependencyService.Get<IShareImage>().Share(shareImageText);

            // Analytics records the photoIndex as passed, not the index after the fallback. A null
            // viewColor sends a null colour number.
            DependencyService.Get<IAnalyticsManager>().SendEvent("share_clicked", new List<string>() { viewColor?.ColorNumber, fromPoint, photoIndex.ToString() });
        }
    }
}
