/*
 * Builds the header and card list for a curated collection screen from one of three sources: a
 * curated collection, a list of curated collections, or a child collection. Each constructor sorts
 * the cards by DisplayOrder and fixes the title, description and image path once. The exposed
 * properties only read those fields and raise no change notifications.
 */
using MvvmHelpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class CuratedCollectionViewModel : ViewModelBase
    {
        private bool _IsImageVisible;
        /// <summary>
        /// Starts true, so the &amp;= in the constructors leaves it true only when the description
        /// is non-empty.
        /// </summary>
        private bool _IsDescriptionVisible = true;
        private string _Description = string.Empty;
        private string _Title = string.Empty;
        private string _ImageFileName = string.Empty;

        public ObservableRangeCollection<CollectionCardViewModel> Collections { get; set; } = new ObservableRangeCollection<CollectionCardViewModel>();

        public CuratedCollectionViewModel(CuratedCollection curatedCollection, bool showImage)
        {
            var children = new ObservableRangeCollection<CollectionCardViewModel>();
            foreach (var child in curatedCollection.Children.OrderBy(x => x.DisplayOrder))
                children.Add(new CollectionCardViewModel(child, false, ""));

            _Title = curatedCollection.Title;
            // Falls back to the model's Description when no localized string exists for this
            // title.
            _Description = AppConstants.GetCollectionResourceString(curatedCollection.Title, "Description") ?? curatedCollection.Description;
            _IsDescriptionVisible &= _Description != null && _Description != string.Empty;

            // A null or empty ImageName suppresses the image.
            if (showImage && !string.IsNullOrEmpty(curatedCollection.ImageName))
            {
                var myDocs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                // Curated collection images are looked up under Collections/TabImages, while the
                // child collection constructor uses Collections/HeroImages.
                var collPath = Path.Combine(myDocs, "Collections", "TabImages");
                _ImageFileName = Path.Combine(collPath, curatedCollection.ImageName);
                _IsImageVisible = true;
            }

            Collections = children;
        }

        /// <summary>
        /// Builds one card for each curated collection under the given title, with no description
        /// and no image.
        /// </summary>
        public CuratedCollectionViewModel(List<CuratedCollection> curatedCollections, string title)
        {
            var colls = new ObservableRangeCollection<CollectionCardViewModel>();
            var myDocs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            var collPath = Path.Combine(myDocs, "Collections", "TabImages");
            foreach (var collection in curatedCollections.OrderBy(x => x.DisplayOrder))
            {
                // Overwrites each passed-in collection's ImageName with the full path, so the
                // caller's objects are changed; a null ImageName makes Path.Combine throw.
                var path = Path.Combine(collPath, collection.ImageName);
                collection.ImageName = path;
                colls.Add(new CollectionCardViewModel(collection));
            }

            _Title = title;
            _IsDescriptionVisible = false;

            Collections = colls;
        }

        /// <summary>
        /// Title and description are looked up by the child's Name, with its own fields as
        /// fallback. An image is shown whenever ImageName is non-empty, with no showImage switch.
        /// </summary>
        public CuratedCollectionViewModel(ChildCollection childCollection)
        {
            var colls = new ObservableRangeCollection<CollectionCardViewModel>();
            foreach (var collection in childCollection.Children.OrderBy(x => x.DisplayOrder))
                colls.Add(new CollectionCardViewModel(collection, false, ""));

            _Title = AppConstants.GetCollectionResourceString(childCollection.Name, "Name") ?? childCollection.Name;
            _Description = AppConstants.GetCollectionResourceString(childCollection.Name, "LongDescription") ?? childCollection.LongDescription;
            _IsDescriptionVisible &= _Description != null && _Description != string.Empty;

            if (!string.IsNullOrEmpty(childCollection.ImageName))
            {
                var myDocs = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
                var collPath = Path.Combine(myDocs, "Collections", "HeroImages");
                _ImageFileName = Path.Combine(collPath, childCollection.ImageName);
                _IsImageVisible = true;
            }

            Collections = colls;
        }

        public bool IsDescriptionVisible => _IsDescriptionVisible;
        public string DisplayTitle => _Title;
        public string DisplayDescription => _Description;
        public bool IsImageVisible => _IsImageVisible;
        public string ImageFileName => _ImageFileName;
    }
}
