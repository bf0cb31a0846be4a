/*
 * Filters the app's full color list by a typed query and exposes the matches as swatch view
 * models. The constructor builds SearchableColors once from the shared data store. Each run of
 * SearchCommand scans that list, replaces ColorsList and raises its change so the bound list
 * refreshes. HasPressedSearch tells the view whether a search actually ran, and NoResultsMessage
 * formats the localized no-results text with the current query.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Search
{
    public class SearchViewModel : ViewModelBase
    {
        public IList<DefaultColorSwatchViewModel> ColorsList { get; set; } = new List<DefaultColorSwatchViewModel>();

        public IList<DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color> SearchableColors { get; set; } = new List<DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color>();

        private bool _HasPressedSearch;
        private string _SearchText = string.Empty;

        public SearchViewModel()
        {
            UpdateSearchableColors();
        }

        public string SearchText
        {
            get => _SearchText;
            set
            {
                _SearchText = value;
                OnPropertyChanged(nameof(SearchText));
                // NoResultsMessage is computed from SearchText, so it must be re-notified here or
                // the message keeps showing the old query.
                OnPropertyChanged(nameof(NoResultsMessage));
            }
        }

        public string NoResultsMessage => string.Format(TranslateExtension.GetValue("Search_NoResults"), SearchText);

        public bool HasPressedSearch
        {
            get => _HasPressedSearch;
            set
            {
                _HasPressedSearch = value;
                OnPropertyChanged(nameof(HasPressedSearch));
            }
        }

        public Command SearchCommand => new Command(() =>
        {
            // A null or shorter query fails this test. For example, "ab" clears the list and hides
            // the results instead of searching.
            if (_SearchText?.Length >= 3)
            {
                // Both sides are lower-cased, so "Sage" matches a color whose name or number
                // contains "sage".
                var lowerText = _SearchText.ToLower();
                ColorsList = SearchableColors
                    .Where(c => c.ColorName.ToLower().Contains(lowerText) || c.ColorNumber.ToLower().Contains(lowerText))
                    .Select(c => new DefaultColorSwatchViewModel(c, "FromSearch", false, _SearchText)).ToList();
                HasPressedSearch = true;
                DependencyService.Get<IAnalyticsManager>().SendEvent("search_colors", new List<string> { _SearchText, ColorsList.Count().ToString() });
            }
            else
            {
                ColorsList = new List<DefaultColorSwatchViewModel>();
                HasPressedSearch = false;
            }
            OnPropertyChanged(nameof(ColorsList));
        });

        /// <summary>
        /// Orders colors by number, with numbers matching the DRAREBEX pattern moved after all
        /// others.
        /// </summary>
        public void UpdateSearchableColors()
        {
            var sortedList = new SortedList<int, DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color>();

            var pattern = @"DRAREBEX\d\d-\d\d";
            Regex rg = new Regex(pattern);

            var index = 0;
            // Keys follow this ascending ColorNumber order. The index is unique per color, so Add
            // never meets a duplicate key.
            var colorList = Globals.DataStore.AllColors.OrderBy(c => c.ColorNumber);
            foreach (var color in colorList)
            {
                if (rg.IsMatch(color.ColorNumber))
                {
                    // The offset puts matches after every unmatched index below 10000000 and keeps
                    // their relative order. For example, a match at index 5 gets key 10000005 and
                    // sorts after an unmatched color at index 900. The regex is unanchored, so the
                    // pattern can sit anywhere in the number.
                    sortedList.Add(10000000 + index, color);
                }
                else
                {
                    sortedList.Add(index, color);
                }
                index++;
            }

            SearchableColors = sortedList.Values;
        }
    }
}
