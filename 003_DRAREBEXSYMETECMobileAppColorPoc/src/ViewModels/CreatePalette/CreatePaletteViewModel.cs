/*
 * Drives a screen where the user chooses three colors (primary, secondary, accent) for a palette,
 * previews them on a recolored room image, and then saves the palette or adds the colors to a
 * cart. The constructor builds three SetPaletteColorViewModel entries in PaletteColors and gives
 * each one OnSelectedSwatchUpdate as its callback. Every swatch change then refreshes the
 * suggested-color tabs, the save button state and the room image. Suggestions chain forward: the
 * primary selection feeds the secondary suggestions, and primary plus secondary feed the accent
 * suggestions. Saving writes the selected color IDs back into the UserPalette passed to the
 * constructor and hands it to MyPalettesHelper.
 */
using MLToolkit.Forms.SwipeCardView.Core;
using Newtonsoft.Json;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using SkiaSharp;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.CreatePalette
{
    public class CreatePaletteViewModel : ViewModelBase
    {
        /// <summary>
        /// Room photo shown in the preview; the constructor takes the stored last photo index
        /// unless it is -1, in which case it uses 0.
        /// </summary>
        int _ImageIndex = 0;

        UserPalette _UserPalette;

        string _ImageSource;
        /// <summary>
        /// A new GUID per instance, passed to MakeSingleImage as its subfolder argument for every
        /// preview this view model renders.
        /// </summary>
        string _ImageSubFolder = string.Empty;
        ObservableCollection<SetPaletteColorViewModel> _PaletteColors = new ObservableCollection<SetPaletteColorViewModel>();


        /// <summary>
        /// The image index and subfolder must be set before BuildAccordion, because BuildAccordion
        /// calls SetRoomImage, which reads both fields.
        /// </summary>
        public CreatePaletteViewModel(UserPalette palette)
        {
            _ImageIndex = Globals.DataStore.LastPhotoIndex != -1 ? Globals.DataStore.LastPhotoIndex : 0;
            _ImageSubFolder = Guid.NewGuid().ToString();
            _UserPalette = palette;
            BuildAccordion();
        }

        public bool HasEcommerce => Globals.DataStore.HasEcommerce;

        /// <summary>
        /// True only when the primary entry has a selected color with a positive ID; a null
        /// ViewColor makes the lifted comparison false.
        /// </summary>
        public bool SavePaletteBtnEnabled => PrimaryPaletteVM.SelectedColorSwatch.ViewColor?.ColorID > 0;

        public string ImageSource
        {
            get { return _ImageSource; }
            set
            {
                _ImageSource = value;
                OnPropertyChanged();
            }

        }


        /// <summary>
        /// The setter also raises change notices for the three positional properties, since they
        /// are computed from this collection.
        /// </summary>
        public ObservableCollection<SetPaletteColorViewModel> PaletteColors
        {
            get => _PaletteColors;
            set
            {
                _PaletteColors = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(PrimaryPaletteVM));
                OnPropertyChanged(nameof(SecondaryPaletteVM));
                OnPropertyChanged(nameof(TertiaryPaletteVM));
            }
        }
        /// <summary>
        /// Entries are positional: 0 is primary, 1 secondary, 2 accent; ElementAtOrDefault yields
        /// null when the collection is shorter.
        /// </summary>
        public SetPaletteColorViewModel PrimaryPaletteVM => PaletteColors.ElementAtOrDefault(0);
        public SetPaletteColorViewModel SecondaryPaletteVM => PaletteColors.ElementAtOrDefault(1);
        public SetPaletteColorViewModel TertiaryPaletteVM => PaletteColors.ElementAtOrDefault(2);


        /// <summary>
        /// Sends the currently selected color numbers to analytics and closes the modal without
        /// saving anything.
        /// </summary>
        public void Close()
        {
            DependencyService.Get<IAnalyticsManager>().SendEvent("my_palette_close", GetPaletteStringList());
            PopModal();
        }

        /// <summary>
        /// A new Command is built on every read; its action does nothing unless a primary color is
        /// selected.
        /// </summary>
        public Command SaveCommand
        {
            get
            {
                return new Command(() =>
                {
                    if (SavePaletteBtnEnabled)
                    {
                        // Replaces the palette's colors with one UserColor per entry, in primary,
                        // secondary, accent order.
                        _UserPalette.Colors = new ObservableCollection<UserColor>(PaletteColors.Select(c => new UserColor(c.SelectedColorSwatch.ViewColor.ColorID)));

                        var update = Globals.DataStore.UserInfo.MyPalettes.FirstOrDefault(x => x.Id == _UserPalette.Id);
                        MyPalettesHelper.AddUpdatePalette(_UserPalette);
                        PopModal();
                    }
                });
            }
        }

        /// <summary>
        /// Adds every entry's selection to the cart, then logs the space-separated color numbers
        /// together with a source tag.
        /// </summary>
        public Command AddAllToCartCommand
        {
            get
            {
                return new Command(() =>
                {
                    var count = PaletteColors.Count();
                    for (int i = 0; i < count; i++)
                    {
                        SetPaletteColorViewModel spVM = PaletteColors.ElementAtOrDefault(i);
                        if (spVM != null)
                            spVM.AddColorToCart();
                    }

                    DependencyService.Get<IAnalyticsManager>().SendEvent("cart_add_palette", new List<string>() { GetPaletteString(), "FromCreatePalette" });
                });
            }
        }

        /// <summary>
        /// Each entry is seeded with the palette's existing color ID (null when the palette has no
        /// color in that slot), a translated heading, a source tag and the change callback.
        /// </summary>
        void BuildAccordion()
        {

            PaletteColors = new ObservableCollection<SetPaletteColorViewModel>
            {
                new SetPaletteColorViewModel(_UserPalette.PrimaryColor?.ColorId,TranslateExtension.GetValue("Palette_Create_Primary"), "FromPrimary", OnSelectedSwatchUpdate),
                new SetPaletteColorViewModel(_UserPalette.SecondaryColor?.ColorId, TranslateExtension.GetValue("Palette_Create_Secondary"), "FromSecondary", OnSelectedSwatchUpdate),
                  new SetPaletteColorViewModel(_UserPalette.TertiaryColor?.ColorId,TranslateExtension.GetValue("Palette_Create_Accent"), "FromTertiary" ,OnSelectedSwatchUpdate)


            };
            SetRoomImage();
            var myColors = MyColorsHelper.GetMyColors().ToList();
            // The favorites tab is added to all three entries, and only when the user has at least
            // one saved color.
            if (myColors.Count() > 0)
            {
                PrimaryPaletteVM.AddOrUpdatePalette(TranslateExtension.GetValue("Palette_Create_FavoriteColors"), myColors, false);
                SecondaryPaletteVM.AddOrUpdatePalette(TranslateExtension.GetValue("Palette_Create_FavoriteColors"), myColors, false);
                TertiaryPaletteVM.AddOrUpdatePalette(TranslateExtension.GetValue("Palette_Create_FavoriteColors"), myColors, false);

            }
            // Passing true is the only way the primary entry receives a suggested tab, so primary
            // suggestions are set up once and not rebuilt when swatches change.
            AddUpdateSuggestedTabs(true);
        }
        /// <summary>
        /// Runs after any entry's selection changes: it rebuilds suggestions first, then notifies
        /// bindings, then re-renders the preview with the new colors.
        /// </summary>
        void OnSelectedSwatchUpdate(object sender, PropertyChangingEventArgs e)
        {
            AddUpdateSuggestedTabs();
            OnPropertyChanged(nameof(PaletteColors));
            OnPropertyChanged(nameof(SavePaletteBtnEnabled));
            SetRoomImage();

        }
        /// <summary>
        /// Nothing happens until a primary color is chosen. The primary tab lists the suggestions
        /// plus the primary color itself at the end, and the secondary tab lists the suggestions
        /// without it. The accent tab gets primary suggestions followed by secondary suggestions;
        /// Concat keeps repeats, so primary A,B and secondary B,C pass A,B,B,C.
        /// </summary>
        void AddUpdateSuggestedTabs(bool isFirstTimeSetup = false)
        {
            if (PrimaryPaletteVM?.SelectedColorSwatch.ViewColor?.ColorID > 0)
            {
                var suggestedColors = ColorCombinationHelper.GetSuggestedColors(PrimaryPaletteVM.SelectedColorSwatch.ViewColor.ColorID).ToList();
                var withPrimaryColor = new List<global::DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color>(suggestedColors);
                var primary = Globals.DataStore.AllColors.FirstOrDefault(c => c.ColorID == PrimaryPaletteVM.SelectedColorSwatch.ViewColor.ColorID);
                withPrimaryColor.Add(primary);
                if (isFirstTimeSetup)
                    PrimaryPaletteVM.AddOrUpdatePalette(TranslateExtension.GetValue("Palette_Create_SuggestedColors"), withPrimaryColor, true);
                SecondaryPaletteVM.AddOrUpdatePalette(TranslateExtension.GetValue("Palette_Create_SuggestedColors"), suggestedColors, true);
                if (SecondaryPaletteVM?.SelectedColorSwatch.ViewColor?.ColorID > 0)
                {
                    var suggestedSecondaryColors = ColorCombinationHelper.GetSuggestedColors(SecondaryPaletteVM.SelectedColorSwatch.ViewColor.ColorID);
                    var alltertiaryColors = suggestedColors.Concat(suggestedSecondaryColors);
                    TertiaryPaletteVM.AddOrUpdatePalette(TranslateExtension.GetValue("Palette_Create_SuggestedColors"), alltertiaryColors, true);
                }
            }
        }

        void SetRoomImage()
        {
            // Primary color goes first, then the subfolder and photo index, then secondary and
            // accent.
            ImageSource = ColorTools.MakeSingleImage(GetSwatchColorForRoom(0), _ImageSubFolder, _ImageIndex, GetSwatchColorForRoom(1), GetSwatchColorForRoom(2));
        }

        /// <summary>
        /// Returns the catalog color for the entry's selection, or a fixed default color number
        /// when the entry is missing or its ID is not found in AllColors.
        /// </summary>
        global::DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color GetSwatchColorForRoom(int index)
        {
            var setPaletteVM = PaletteColors.ElementAtOrDefault(index);
            if (setPaletteVM != null)
            {
                var selectedColor = Globals.DataStore.AllColors.FirstOrDefault(c => c.ColorID == setPaletteVM.SelectedColorSwatch.ViewColor.ColorID);
                if (selectedColor != null)
                    return selectedColor;
            }
            return Globals.DataStore.AllColors.FirstOrDefault(c => c.ColorNumber == "DRAREBEX1001-1");
        }
        /// <summary>
        /// Joins the selected color numbers, each followed by a space, so two selections X and Y
        /// give "X Y "; the result is empty when nothing is selected.
        /// </summary>
        string GetPaletteString()
        {
            var result = string.Empty;
            var count = PaletteColors.Count();
            for (int i = 0; i < count; i++)
            {
                SetPaletteColorViewModel spVM = PaletteColors.ElementAtOrDefault(i);
                if (spVM != null)
                    if (spVM.SelectedColorSwatch.ViewColor?.ColorID > 0)
                        result += $"{spVM.SelectedColorSwatch.ViewColor.ColorNumber.ToString()} ";
            }
            return result;

        }

        /// <summary>
        /// Applies the same selection rule as GetPaletteString but returns one list item per
        /// selected color number.
        /// </summary>
        List<string> GetPaletteStringList()
        {
            var result = new List<string>();
            var count = PaletteColors.Count();
            for (int i = 0; i < count; i++)
            {
                SetPaletteColorViewModel spVM = PaletteColors.ElementAtOrDefault(i);
                if (spVM != null)
                    if (spVM.SelectedColorSwatch.ViewColor?.ColorID > 0)
                        result.Add(spVM.SelectedColorSwatch.ViewColor.ColorNumber.ToString());
            }
            return result;

        }

    }

}
