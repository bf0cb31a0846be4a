/*
 * Shows one collection by loading the page's XAML and binding it to a view model built from the
 * collection passed in.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Collections
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CollectionPage : BasePage
    {
        public CollectionPage(Collection collection)
        {
            InitializeComponent();

            // Set once the XAML elements exist, so their bindings resolve against this view model.
            BindingContext = new CollectionViewModel(collection);
        }
    }
}
