/*
 * Swatch for a saved user palette. The constructor replaces Items with the palette's colours from
 * MyPalettesHelper and builds a caption from a translated prefix plus the palette's colour names.
 * It also picks the drawing variant from the colour count. A tap opens CreatePalettePage modally
 * and logs my_palette_edit, and the action tap adds the palette to the cart. The action item is
 * hidden when the data store reports no e-commerce, and RemoveFromFavorites deletes the palette
 * through the helper.
 */
using System.Linq;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using Primer.Xamarin.Components;
using ColorSwatchEnums = Primer.Xamarin.Components.ColorSwatchEnums;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.CreatePalette;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components
{
    public class PaletteColorSwatchViewModel : ColorSwatchViewModel
    {
        #region Fields
        private UserPalette _Palette;
        private string _FromPoint = string.Empty;
        #endregion
        #region Constructor
        public PaletteColorSwatchViewModel(UserPalette palette, string fromPoint)
        {
            _FromPoint = fromPoint;
            _Palette = palette;
            // Assigned as a new collection, so the base CollectionChanged subscription stays on
            // the collection it replaced.
            Items = new ObservableCollection<Xamarin.Forms.Color>(MyPalettesHelper.GetColorsInPalette(palette));
            Caption = TranslateExtension.GetValue("Palette_MyPalettes_PaletteSubtitle") + MyPalettesHelper.GetColorsNamesInPalette(palette);
            IconName = "\uE010";
            HideActionItem = !DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals.DataStore.HasEcommerce;
            Command = new Command(OnTapped);
            ActionCommand = new Command(OnActionTap);
            // 3 colours give Quad and 2 give Pair3d; 1, 4 or any other count gives Flat.
            switch (Items.Count())
            {
                case 3:
                    Variant = ColorSwatchEnums.Variant.Quad;
                    break;
                case 2:
                    Variant = ColorSwatchEnums.Variant.Pair3d;
                    break;
                default:
                    Variant = ColorSwatchEnums.Variant.Flat;
                    break;
            }
        }

        #endregion
        #region Command execution methods
        private void OnTapped()
        {
            PushModal(new CreatePalettePage(_Palette), false);
            DependencyService.Get<IAnalyticsManager>().SendEvent("my_palette_edit", MyPalettesHelper.GetPaletteStringList(_Palette, _FromPoint));
        }

        private void OnActionTap()
        {
            MyPalettesHelper.AddPaletteToCart(_Palette, _FromPoint);
        }

        #endregion

        #region Methods
        public void RemoveFromFavorites()
        {
            MyPalettesHelper.RemovePalette(_Palette);
        }
        #endregion
    }
}
