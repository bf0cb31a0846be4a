/*
 * Presents one collection. Its color IDs are resolved against the loaded colors, any ID with no
 * match is skipped, and each color found becomes a swatch tagged with FromPoint. Title and
 * description come from localized resources when present, and otherwise from the collection's own
 * fields.
 */
using MvvmHelpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class CollectionViewModel : ViewModelBase
    {
        private Collection _Collection;

        #region Construction

        public CollectionViewModel(Collection collection)
        {
            // Assigned first because FromPoint, read in the loop, goes through DisplayTitle to
            // _Collection.Name.
            _Collection = collection;

            var colors = new ObservableCollection<DefaultColorSwatchViewModel>();
            foreach (var colorID in _Collection.Colors)
            {
                var color = Globals.DataStore.AllColors.Where(x => x.ColorID == colorID).FirstOrDefault();
                if (color != null)
                    colors.Add(new DefaultColorSwatchViewModel(color, FromPoint, true));
            }
            Colors = colors;
        }

        #endregion Construction

        #region Properties

        public string ImageFileName
        {
            get
            {
                // Hero images are looked up under the documents folder in Collections/HeroImages.
                var folder = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                var defPath = Path.Combine(folder, "Collections", "HeroImages");
                var filePath = Path.Combine(defPath, _Collection.ImageName);
                return filePath;
            }
        }

        public string DisplayTitle => AppConstants.GetCollectionResourceString(_Collection.Name, "Name") ?? _Collection.Name;

        public string DisplayDescription => AppConstants.GetCollectionResourceString(_Collection.Name, "LongDescription") ?? _Collection.LongDescription;

        public string FromPoint
        {
            get
            {
                var from = "FromCollections" + DisplayTitle.Replace(" ", "");
                // Spaces are removed, and a string of 100 or more characters is cut to its first
                // 95; a string of 99 stays whole.
                return from.Length >= 100 ? from.Substring(0, 95) : from;
            }
        }

        public ObservableCollection<DefaultColorSwatchViewModel> Colors { get; set; } = new ObservableCollection<DefaultColorSwatchViewModel>();

        #endregion Properties
    }
}
