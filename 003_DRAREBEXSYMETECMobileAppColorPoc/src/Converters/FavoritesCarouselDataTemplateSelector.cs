/*
 * Picks the page for each tab of the favourites carousel from the item's text form: "1" gets the
 * palettes view, and anything else, including "0" and null, gets the colours view.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Favorites;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters
{
    public class FavoritesCarouselDataTemplateSelector : DataTemplateSelector
    {
        public DataTemplate MyColorsTab { get; set; }
        public DataTemplate MyPalettesTab { get; set; }

        /// <summary>
        /// Both templates are built up front, and XAML can still replace either one through its
        /// setter.
        /// </summary>
        public FavoritesCarouselDataTemplateSelector()
        {
            MyColorsTab = new DataTemplate(typeof(MyColorsView));
            MyPalettesTab = new DataTemplate(typeof(MyPalettesView));
        }

        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            switch ($"{item}")
            {
                case "1":
                    return MyPalettesTab;
                case "0":
                default:
                    return MyColorsTab;
            }
        }
    }
}
