/*
 * Builds the display data for a collection card from one of three sources: a child collection, a
 * plain collection, or a curated collection. Each constructor resolves a title, a description, an
 * image path under the documents folder and, for the first two sources, a list of preview
 * swatches. Each constructor stores only its own source, and OnTappedClick branches on which one
 * is set to pick the page to open. It then sends a "collection_clicked" analytics event and pushes
 * that page.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using MvvmHelpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Collections;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using Xamarin.Forms;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using System.Windows.Input;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorDetails;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
	public class CollectionCardViewModel: ViewModelBase
	{
        /// <summary>
        /// At most one of these three source fields is set, by whichever constructor ran;
        /// OnTappedClick checks them in the order child, curated, plain.
        /// </summary>
        private ChildCollection _ChildCollection;
        private Collection _Collection;
        private readonly CuratedCollection _CuratedCollection;
        private string _Title = string.Empty;
        private string _Description = string.Empty;
        private string _ImageFileName = string.Empty;
        private bool _ShowPreviewColors = true;

        /// <summary>
        /// The collection-based constructors replace this instance; the curated constructor keeps
        /// the empty default.
        /// </summary>
        public ObservableRangeCollection<Xamarin.Forms.Color> PreviewColors { get; set; } = new ObservableRangeCollection<Xamarin.Forms.Color>();

        /// <summary>
        /// With useHero, the image comes from HeroImages instead of ThumbImages, so ImageName
        /// "a.jpg" resolves to &lt;Documents&gt;/Collections/HeroImages/a.jpg.
        /// </summary>
        public CollectionCardViewModel(ChildCollection childCollection, bool useHero = false, string fromPoint = "")
		{
            _ChildCollection = childCollection;
            var myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            var thumbsFolder = Path.Combine(myDocuments, "Collections", "ThumbImages");

            if (useHero)
            {
                thumbsFolder = Path.Combine(myDocuments, "Collections", "HeroImages");
            }
            _ImageFileName = Path.Combine(thumbsFolder, childCollection.ImageName);
            // The resource lookup wins; the model's own text is used only when the lookup returns
            // null, not when it returns an empty string.
            _Title = AppConstants.GetCollectionResourceString(childCollection.Name, "Name") ?? childCollection.LocalizedName;
            _Description = AppConstants.GetCollectionResourceString(childCollection.Name, "ShortDescription") ?? childCollection.ShortDescription;
            _FromPoint = fromPoint;

            // AllowNavigation is the command's can-execute check, so the card ignores taps while
            // it returns false.
            TappedCommand = new Command(OnTappedClick, AllowNavigation);

            var previewColors = new List<Xamarin.Forms.Color>();
            foreach (var colorID in childCollection.PreviewColors)
            {
                // An ID with no matching color is skipped. If an ID appears twice in the list, it
                // produces two identical swatches.
                var viewColor = Globals.DataStore.AllColors.Where(x => x.ColorID == colorID).Select(x => new ViewColor(x)).FirstOrDefault();

                if (viewColor != null)
                {
                    previewColors.Add(viewColor.Color);
                }
            }
            // If three IDs are listed and none resolves, the swatch strip is hidden rather than
            // shown empty.
            _ShowPreviewColors = previewColors.Count > 0;
            this.PreviewColors = new ObservableRangeCollection<Xamarin.Forms.Color>(previewColors);
        }

        /// <summary>
        /// Mirrors the child-collection constructor, but it sets _Collection, so a tap always opens
        /// a CollectionPage.
        /// </summary>
        public CollectionCardViewModel(Collection collection, bool useHero = false, string fromPoint = "")
        {

            var myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            var thumbsFolder = Path.Combine(myDocuments, "Collections", "ThumbImages");

            if (useHero)
            {
                thumbsFolder = Path.Combine(myDocuments, "Collections", "HeroImages");
            }
            _Title = AppConstants.GetCollectionResourceString(collection.Name, "Name") ?? collection.LocalizedName;
            _Description = AppConstants.GetCollectionResourceString(collection.Name, "ShortDescription") ?? collection.ShortDescription;
            _ImageFileName = Path.Combine(thumbsFolder, collection.ImageName);
            _Collection = collection;
            _FromPoint = fromPoint;

            TappedCommand = new Command(OnTappedClick, AllowNavigation);

            var previewColors = new List<Xamarin.Forms.Color>();
            foreach (var colorID in collection.PreviewColors)
            {
                var viewColor = Globals.DataStore.AllColors.Where(x => x.ColorID == colorID).Select(x => new ViewColor(x)).FirstOrDefault();

                if (viewColor != null)
                {
                    previewColors.Add(viewColor.Color);
                }
            }
            _ShowPreviewColors = previewColors.Count > 0;
            this.PreviewColors = new ObservableRangeCollection<Xamarin.Forms.Color>(previewColors);
        }
        /// <summary>
        /// Curated cards always use TabImages and show no swatches. Their analytics event carries
        /// only the title, because _FromPoint stays empty.
        /// </summary>
        public CollectionCardViewModel(CuratedCollection curatedCollection)
        {
            var myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.MyDocuments);
            var tabsFolder = Path.Combine(myDocuments, "Collections", "TabImages");

            _Title = curatedCollection.Title;
            _Description = curatedCollection.Description;
            _ImageFileName = Path.Combine(tabsFolder, curatedCollection.ImageName);
            _CuratedCollection = curatedCollection;
            

            TappedCommand = new Command(OnTappedClick, AllowNavigation);

            _ShowPreviewColors = false;
        }

        public bool ShowPreviewColors { get {  return _ShowPreviewColors; } }
        public string DisplayTitle { get { return _Title; } }
        public string DisplayDescription { get { return _Description; } }
        public string ImageFileName { get { return _ImageFileName; } }
        public string _FromPoint = string.Empty;

        public ICommand TappedCommand { get; }
        /// <summary>
        /// This handler is async void because it runs as a command callback. It sends analytics
        /// before awaiting navigation, so the event is recorded even if navigation fails.
        /// </summary>
        private async void OnTappedClick()
        {
            Page pageToPush = null;
            var analyticsLabel = "";

            if (_ChildCollection != null)
			{
                // A child collection with sub-children opens a curated page, one with exactly one
                // color jumps straight to that color's detail page, and any other one opens a
                // collection page. For example, no children and five colors opens a
                // CollectionPage.
                if (_ChildCollection.Children.Count > 0)
                {
                    pageToPush = new CuratedCollectionPage(_ChildCollection);
                    analyticsLabel = _ChildCollection.Name;
                }
                else if (_ChildCollection.Colors.Count == 1)
                {
                    var color = Globals.DataStore.AllColors.Where(x => x.ColorID == _ChildCollection.Colors[0]).FirstOrDefault();
                    // If the single color ID is not in the data store, pageToPush stays null, and
                    // the tap neither sends analytics nor navigates.
                    if (color != null)
                    {
                        pageToPush = new ColorDetailPage(new ViewColor(color), "FromCollections");
                        analyticsLabel = color.ColorName;
                    }
                }
                else
				{
                    pageToPush = new CollectionPage(_ChildCollection);
                    analyticsLabel = _ChildCollection.Name;
                }
			}
            else if (_CuratedCollection != null)
            {
                pageToPush = new CuratedCollectionPage(_CuratedCollection, false);
                analyticsLabel = _CuratedCollection.Title;
            }
            else if (_Collection != null)
			{
                pageToPush = new CollectionPage(_Collection);
                analyticsLabel = _Collection.Name;
            }
            if (pageToPush != null)
            {
                // The entry point becomes the second analytics value only when one was given at
                // construction.
                if (!string.IsNullOrEmpty(_FromPoint))
                {
                    DependencyService.Get<IAnalyticsManager>().SendEvent("collection_clicked", new List<string>() { analyticsLabel, _FromPoint });
                }
                else
				{
                    DependencyService.Get<IAnalyticsManager>().SendEvent("collection_clicked", new List<string>() { analyticsLabel });
                }
                await RunTask(PushToPage(pageToPush));
            }

        }
	}
}
