/*
 * A Xamarin.Forms page for curated collections. Each of its three constructors loads the XAML
 * layout and then sets a CuratedCollectionViewModel as the binding context, built from a single
 * collection with an image flag, from a list with a title, or from a child collection.
 */
using System.Collections.Generic;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Collections
{
    public partial class CuratedCollectionPage : BasePage
    {
        public CuratedCollectionPage(CuratedCollection curatedCollection, bool showImage)
        {
            InitializeComponent();

            // The page keeps no state of its own, so any data the layout shows comes through this
            // view model.
            this.BindingContext = new CuratedCollectionViewModel(curatedCollection, showImage);
        }

        public CuratedCollectionPage(List<CuratedCollection> curatedCollections, string title)
        {
            InitializeComponent();

            this.BindingContext = new CuratedCollectionViewModel(curatedCollections, title);
        }

        public CuratedCollectionPage(ChildCollection childCollection)
        {
            InitializeComponent();

            this.BindingContext = new CuratedCollectionViewModel(childCollection);
        }
    }
}
