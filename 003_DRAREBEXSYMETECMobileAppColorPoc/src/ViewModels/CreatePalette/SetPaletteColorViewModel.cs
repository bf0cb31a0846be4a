/*
 * Backs a palette-building screen where one color is picked from tabbed lists of swatches. Each
 * tab in Tabs pairs by index with a swatch list in PaletteOptionColors. AddOrUpdatePalette keeps
 * that pairing by inserting both at the same index, or by replacing the list of a tab whose name
 * already exists. Tapping a swatch runs ColorTapped, which rewrites SelectedColorSwatch, marks the
 * matching swatches in every list and raises SelectedColorSwatchPropertyChanged to the handler
 * passed to the constructor.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.CreatePalette
{
    public class SetPaletteColorViewModel : ViewModelBase
    {
        private string _Name;
        private ColorSwatchViewModel _SelectedColorSwatch;
        private TabViewModel _SelectedTab;
        private string _FromPoint = string.Empty;

        private ObservableCollection<TabViewModel> _Tabs = new ObservableCollection<TabViewModel>();
        private ObservableCollection<ObservableCollection<PaletteOptionSwatchViewModel>> _PaletteOptionColors = new ObservableCollection<ObservableCollection<PaletteOptionSwatchViewModel>>();

        /// <summary>
        /// A positive colorId gives a real swatch whose cart action shows only when the data store
        /// has ecommerce. Null, zero or a negative id gives a placeholder with translated text, a
        /// hidden action and a single AntiqueWhite item. The collection handlers are attached to
        /// the collection instances that exist at this point.
        /// </summary>
        public SetPaletteColorViewModel(int? colorId, string name, string fromPoint, PropertyChangingEventHandler tapEventHandler)
        {
            _FromPoint = fromPoint;
            Name = name;
            if (colorId != null && colorId > 0)
            {
                var viewColor = new ViewColor((int)colorId);
                SelectedColorSwatch = new ColorSwatchViewModel(viewColor)
                {
                    HideActionItem = !Globals.DataStore.HasEcommerce,
                    ActionCommand = new Command(OnAddColorCart),
                    IconName = "\uE010"
                };
            }
            else
            {
                SelectedColorSwatch = new ColorSwatchViewModel
                {
                    Text = TranslateExtension.GetValue("Palette_Create_NotSelected"),
                    HideActionItem = true,
                    ActionCommand = new Command(OnAddColorCart),
                };
                SelectedColorSwatch.Items.Add(Color.AntiqueWhite);
            }
            SelectedColorSwatchPropertyChanged += tapEventHandler;
            Tabs.CollectionChanged += Tabs_CollectionChanged;
            PaletteOptionColors.CollectionChanged += PaletteOptionColors_CollectionChanged;
        }

        #region Properties

        public string Name
        {
            get => _Name;
            set
            {
                _Name = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Adds to the cart only when the selected swatch has a ViewColor with a positive ColorID.
        /// A null swatch or a null ViewColor makes the lifted comparison false, so nothing is
        /// added.
        /// </summary>
        private void OnAddColorCart()
        {
            if (SelectedColorSwatch?.ViewColor?.ColorID > 0)
            {
                AddToCartHelper.AddToCart(SelectedColorSwatch.ViewColor, "FromCreatePalette");
            }
        }

        /// <summary>
        /// Same check and call as OnAddColorCart, exposed for callers outside the command.
        /// </summary>
        public void AddColorToCart()
        {
            if (SelectedColorSwatch?.ViewColor?.ColorID > 0)
            {
                AddToCartHelper.AddToCart(SelectedColorSwatch.ViewColor, "FromCreatePalette");
            }
        }

        /// <summary>
        /// Matches by exact tab text through GetIndexOfTab. An existing name replaces that tab's
        /// colors; an unknown name adds a new tab.
        /// </summary>
        public void AddOrUpdatePalette(string name, IEnumerable<MobileApp.Models.Classes.Color> colors, bool addToBeginning = false)
        {
            var index = GetIndexOfTab(name);
            if (index > -1)
            {
                UpdatePaletteColors(index, colors);
            }
            else
            {
                AddPalette(name, colors, addToBeginning);
            }
        }

        private void AddPalette(string name, IEnumerable<MobileApp.Models.Classes.Color> colors, bool addToBeginning = false)
        {
            // Only the translated favorites and suggested tab names get an analytics label; any
            // other name sends an empty one.
            var analyticsLabel = string.Empty;
            if (name == TranslateExtension.GetValue("Palette_Create_FavoriteColors"))
            {
                analyticsLabel = "FromFavoritesTab";
            }
            else if (name == TranslateExtension.GetValue("Palette_Create_SuggestedColors"))
            {
                analyticsLabel = "FromSuggestedTab";
            }

            // Without addToBeginning, the new tab goes before the current last tab, not after it.
            // For example, with tabs [A, B] the count is 2, so the index is 1 and the result is
            // [A, New, B]. With no tabs the index is 0.
            var index = addToBeginning ? 0 : Tabs.Count() > 0 ? Tabs.Count() - 1 : 0;
            // Select is lazy, so the swatches are built when the ObservableCollection constructor
            // below enumerates them. A swatch is preselected when its ColorID equals the current
            // selection's. If the selection has no ViewColor, the comparison is against null and
            // no swatch is marked.
            var paletteSwatches = colors.Select(x => new PaletteOptionSwatchViewModel(x, _FromPoint, analyticsLabel, ColorTapped)
            {
                Selected = x.ColorID == SelectedColorSwatch.ViewColor?.ColorID
            });

            // The swatch list is inserted in place, while Tabs below is swapped for a new
            // instance. Both use the same index so tab and list stay paired.
            PaletteOptionColors.Insert(index, new ObservableCollection<PaletteOptionSwatchViewModel>(paletteSwatches));

            var newTabs = new ObservableCollection<TabViewModel>(Tabs);
            newTabs.Insert(index, new TabViewModel
            {
                Text = name,
                Selected = false
            });

            // SelectedTab is reset to the first tab wherever the new tab was inserted.
            Tabs = new ObservableCollection<TabViewModel>(newTabs);
            SelectedTab = Tabs.FirstOrDefault();
        }

        private void UpdatePaletteColors(int indexOfList, IEnumerable<MobileApp.Models.Classes.Color> newColors)
        {
            var analyticsLabel = string.Empty;
            // Uses the same label rules as AddPalette, keyed on the existing tab's text.
            if (Tabs[indexOfList].Text == TranslateExtension.GetValue("Palette_Create_FavoriteColors"))
            {
                analyticsLabel = "FromFavoritesTab";
            }
            else if (Tabs[indexOfList].Text == TranslateExtension.GetValue("Palette_Create_SuggestedColors"))
            {
                analyticsLabel = "FromSuggestedTab";
            }

            var oldPalette = PaletteOptionColors.ElementAtOrDefault(indexOfList);
            // ElementAtOrDefault returns null for an index past the end, which skips the rebuild.
            // An unchanged color sequence is also left alone, so existing swatch models keep their
            // state.
            if (oldPalette != null && IsNewColorsDifferent(oldPalette, newColors))
            {
                var paletteSwatches = newColors.Select(c => new PaletteOptionSwatchViewModel(c, _FromPoint, analyticsLabel, ColorTapped)
                {
                    Selected = c.ColorID == _SelectedColorSwatch.ViewColor?.ColorID
                });

                // Copies the outer collection, swaps one slot, then copies again into the instance
                // assigned through the setter, so bindings receive a new collection object.
                var newPalette = new ObservableCollection<ObservableCollection<PaletteOptionSwatchViewModel>>(PaletteOptionColors);
                newPalette[indexOfList] = new ObservableCollection<PaletteOptionSwatchViewModel>(paletteSwatches);
                PaletteOptionColors = new ObservableCollection<ObservableCollection<PaletteOptionSwatchViewModel>>(newPalette);
            }
        }

        /// <summary>
        /// Order-sensitive: [1, 2] against [2, 1] counts as different. A count mismatch returns
        /// true before any element is compared. ElementAt on newColors may enumerate the sequence
        /// again on each call.
        /// </summary>
        private bool IsNewColorsDifferent(ObservableCollection<PaletteOptionSwatchViewModel> currentColors, IEnumerable<MobileApp.Models.Classes.Color> newColors)
        {

            if (currentColors.Count() != newColors.Count())
            {
                return true;
            }

            for (var i = 0; i < currentColors.Count(); i++)
            {
                if (currentColors.ElementAt(i)?.ViewColor?.ColorID != newColors.ElementAt(i)?.ColorID)
                {
                    return true;
                }
            }
            return false;
        }
        #endregion

        #region Event Handlers
        protected virtual void ColorTapped(object sender, PaletteOptionTappedEventArgs e)
        {
            var viewColor = e.ViewColor;

            // The existing swatch model is mutated rather than replaced, so anything holding a
            // reference to it sees the new color.
            SelectedColorSwatch.ViewColor = viewColor;
            SelectedColorSwatch.Items = new ObservableCollection<Color> { viewColor.Color };
            SelectedColorSwatch.Text = viewColor.ColorName;
            SelectedColorSwatch.HideActionItem = !Globals.DataStore.HasEcommerce;
            SelectedColorSwatch.IconName = "\uE010";

            //Update Selection
            foreach (var palette in PaletteOptionColors)
            {
                foreach (var paletteSwatch in palette)
                {
                    // Selection is matched by ColorID across all lists, so a color that appears in
                    // two tabs is marked in both.
                    paletteSwatch.Selected = paletteSwatch.ViewColor?.ColorID == viewColor?.ColorID;
                }
            }

            DependencyService.Get<IAnalyticsManager>().SendEvent("color_palette_option_clicked", new List<string> { e.ViewColor.ColorNumber.ToString(), e.FromPoint, e.AnalyticsLabel });

            // Passes "SelectedColorSwatch" explicitly, so the subscriber gets that name rather
            // than this method's name.
            OnMyPalettesChanged(nameof(SelectedColorSwatch));
        }

        public event PropertyChangingEventHandler SelectedColorSwatchPropertyChanged;
        #endregion

        #region  Event Invocators
        /// <summary>
        /// Without an argument, CallerMemberName fills in the calling member's name.
        /// </summary>
        void OnMyPalettesChanged([CallerMemberName] string propertyName = "") =>
            SelectedColorSwatchPropertyChanged?.Invoke(this, new PropertyChangingEventArgs(propertyName));
        #endregion

        #region Data Bindings

        public ColorSwatchViewModel SelectedColorSwatch
        {
            get => _SelectedColorSwatch;
            set
            {
                _SelectedColorSwatch = value;
                OnPropertyChanged();
            }
        }
        public TabViewModel SelectedTab
        {
            get => _SelectedTab;
            set
            {
                _SelectedTab = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<TabViewModel> Tabs
        {
            get => _Tabs;
            set
            {
                _Tabs = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Returns the index of the first tab whose text matches, or -1 when none does.
        /// </summary>
        public int GetIndexOfTab(string name)
        {
            var tab = Tabs.FirstOrDefault(t => t.Text == name);
            if (tab != null)
            {
                return Tabs.IndexOf(tab);
            }
            return -1;
        }
        public ObservableCollection<ObservableCollection<PaletteOptionSwatchViewModel>> PaletteOptionColors
        {
            get => _PaletteOptionColors;
            set
            {
                _PaletteOptionColors = value;
                OnPropertyChanged();
            }
        }
        /// <summary>
        /// Re-raises an item-level change in Tabs as a change of the Tabs property itself.
        /// </summary>
        private void Tabs_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(nameof(Tabs));
        }

        /// <summary>
        /// Re-raises an item-level change in PaletteOptionColors as a change of that property, for
        /// example after the in-place Insert in AddPalette.
        /// </summary>
        private void PaletteOptionColors_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            OnPropertyChanged(nameof(PaletteOptionColors));
        }

        #endregion
    }
}
