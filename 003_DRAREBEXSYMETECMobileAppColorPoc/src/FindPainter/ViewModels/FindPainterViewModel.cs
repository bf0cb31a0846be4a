/*
 * Backs a painter search by five-digit postal code, turning user input into a list of
 * PainterViewModel rows plus flags that switch between the description, the result list and an
 * error message. SearchCommand runs Search, which geocodes the code with Xamarin.Essentials and
 * keeps painters from Globals.DataStore within a configured radius, nearest first. If geocoding
 * yields nothing, it falls back to painters whose stored zip code equals the input exactly.
 * OnAppearingAsync shows the disclaimer only while the stored acceptance flag is not true, and
 * ShowDiscaimerCommand can reopen it at any time.
 */
using MvvmHelpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Services;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Primer.Xamarin.Helpers;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.FindPainter.ViewModels
{
    public class FindPainterViewModel : ViewModelBase
    {
        private IStorageDataService _storageDataService;

        /// <summary>
        /// Negative means the radius feature has not been read yet; CalculateClosestPainters loads
        /// it on first use and reuses it on later searches.
        /// </summary>
        private double _radiusInKm = -1d;

        private string _UserAddress;
        public string UserAddress
        {
            get { return _UserAddress; }
            set
            {
                _UserAddress = value;
                OnPropertyChanged();
            }
        }

        private string _UserCoordinates;
        public string UserCoordinates
        {
            get { return _UserCoordinates; }
            set
            {
                _UserCoordinates = value;
                OnPropertyChanged();
            }
        }

        private ObservableCollection<PainterViewModel> _Painters;
        public ObservableCollection<PainterViewModel> Painters
        {
            get { return _Painters; }
            set
            {
                _Painters = value;
                OnPropertyChanged();
            }
        }

        private string _PostalCode;
        public string PostalCode
        {
            get { return _PostalCode; }
            set
            {
                _PostalCode = value;
                OnPropertyChanged();
            }
        }

        private bool _IsError;
        public bool IsError
        {
            get { return _IsError; }
            set
            {
                _IsError = value;
                OnPropertyChanged();
            }
        }

        private bool _IsListVisible;
        public bool IsListVisible
        {
            get { return _IsListVisible; }
            set
            {
                _IsListVisible = value;
                OnPropertyChanged();
            }
        }

        private bool _IsDescriptionVisible;
        public bool IsDescriptionVisible
        {
            get { return _IsDescriptionVisible; }
            set
            {
                _IsDescriptionVisible = value;
                OnPropertyChanged();
            }
        }

        private bool _IsDescriptionDisclosureVisible;
        public bool IsDescriptionDisclosureVisible
        {
            get { return _IsDescriptionDisclosureVisible; }
            set
            {
                _IsDescriptionDisclosureVisible = value;
                OnPropertyChanged();
            }
        }

        private string _Error;
        public string Error
        {
            get { return _Error; }
            set
            {
                _Error = value;
                OnPropertyChanged();
            }
        }

        public Command SearchCommand { get; }

        public Command ShowDiscaimerCommand { get; }

        /// <summary>
        /// Computed from PostalCode with no setter of its own, so Search raises its change notice
        /// to refresh the bound header.
        /// </summary>
        public string PainterHeader => string.Format(TranslateExtension.GetValue("FindPainter_PaintersHeader"), PostalCode);

        /// <summary>
        /// The service is resolved once here, so it must be registered with DependencyService
        /// before this view model is built.
        /// </summary>
        public FindPainterViewModel()
        {
            _storageDataService = (IStorageDataService)DependencyService.Get<IStorageDataService>();

            _Painters = new ObservableCollection<PainterViewModel>();
            IsListVisible = false;
            IsError = false;
            IsDescriptionVisible = true;
            IsDescriptionDisclosureVisible = true;
            // The commands wrap async methods, so any exception they throw is not seen by the
            // command itself.
            SearchCommand = new Command(async () => await Search());
            ShowDiscaimerCommand = new Command(async () => await ShowDisclaimerAndGetResult());
        }

        public async Task OnAppearingAsync()
        {

            // Returns early once acceptance is stored, so the modal appears on each visit only
            // until the flag is set.
            if (await _storageDataService.GetFindPainterDisclaimerAcceptedAsync() == true)
            return;
            
            // Both branches store true, so after the first close of the modal it is not shown
            // again on appearing.
            var responseModal = await ShowDisclaimerAndGetResult();
            if (responseModal)
            await _storageDataService.SetFindPainterDisclaimerAcceptedAsync(true);
            else
              await _storageDataService.SetFindPainterDisclaimerAcceptedAsync(true);
        }

        /// <summary>
        /// Runs the whole search and leaves exactly one visible state: the list, an error, or the
        /// description when the input is empty.
        /// </summary>
        private async Task Search()
        {
            OnPropertyChanged(nameof(PainterHeader));

            if (!string.IsNullOrEmpty(PostalCode))
            {
                // Only the length is checked, so a five-character code with letters passes and is
                // left to geocoding and the zip-code match.
                if (PostalCode.Length != 5)
                {
                    SetShortZipCodeErrorState();
                    return;
                }

                IsError = false;
                IsListVisible = false;
                IsDescriptionVisible = false;
                IsDescriptionDisclosureVisible = false;
                // Clears the old results before the awaited geocode, so stale rows are not shown
                // while the lookup runs.
                Painters.Clear();

                var location = await GetLocation();
                if (location is null)
                {
                    // Fallback when geocoding fails: exact string match on the stored zip code, in
                    // store order, with no distance sorting.
                    var painters = Globals.DataStore.FindPainters.Where(p => p.ZipCode == PostalCode);
                    if (painters != null && painters.Any())
                    {
                        var results = GetPainterViewModelsFromPainters(painters);

                        Painters = new ObservableCollection<PainterViewModel>(results);
                        IsListVisible = true;

                        DependencyService.Get<IAnalyticsManager>().SendEvent("find_painter_search", new List<string> { PostalCode, Painters.ToString() });

                        return;
                    }
                    else
                    {
                        SetIncorrectZipCodeErrorState();
                        return;
                    }
                }
                // An empty result here means no painter with coordinates lies within the radius;
                // it reports the same error as an unknown code.
                var closestVerifiedPainters = await CalculateClosestPainters(location);
                if (closestVerifiedPainters != null && closestVerifiedPainters.Any())
                {
                    var results = GetPainterViewModelsFromPainters(closestVerifiedPainters);
                    Painters = new ObservableCollection<PainterViewModel>(results);
                    IsListVisible = true;
                    DependencyService.Get<IAnalyticsManager>().SendEvent("find_painter_search", new List<string> { PostalCode, Painters.ToString() });
                }
                else
                {
                    SetIncorrectZipCodeErrorState();
                    return;
                }

            }
            else
            {
                // An empty input resets to the start state with the description shown and no
                // error.
                Painters.Clear();
                IsListVisible = false;
                IsError = false;
                IsDescriptionVisible = true;
                IsDescriptionDisclosureVisible = true;
            }
        }

        /// <summary>
        /// Returns painters that have both coordinates and lie within the radius, nearest first.
        /// Example: radius 10 km and painters at 3, 12 and 7 km give the ones at 3 and 7, in that
        /// order.
        /// </summary>
        private async Task<List<Painter>> CalculateClosestPainters(Location location)
        {
            double radiusInKm = 0;
            if (_radiusInKm < 0)
            {
                // A zero result is cached and never refetched; a negative one stays below zero, so
                // the feature is read again on the next search.
                _radiusInKm = (await FeaturesRegistry.GetFeatureAsync<double>(FeatureKeys.FindPainterRadius)).Value;
            }
            // Clamps to zero, so a missing or negative radius keeps only painters at distance
            // exactly 0.
            radiusInKm = _radiusInKm > 0 ? _radiusInKm : 0;
            var painterWithDistances = Globals.DataStore.FindPainters.Where(p => p.Latitude != null && p.Longitude != null)
                                                                      .Select(p => new Tuple<Painter, double>(p, Location.CalculateDistance(p.Latitude.GetValueOrDefault(), p.Longitude.GetValueOrDefault(), location.Latitude, location.Longitude, DistanceUnits.Kilometers)))
                                                                      .Where(t => t.Item2 <= radiusInKm).ToList();
            // List.Sort is not stable, so painters at equal distance can appear in any order.
            painterWithDistances.Sort((t1, t2) => t1.Item2.CompareTo(t2.Item2));
            return painterWithDistances.Select(t => t.Item1).ToList();
        }


        private async Task<Location> GetLocation()
        {
            var location = await GetZipCodeLocation(PostalCode);

            return location;
        }

        /// <summary>
        /// Geocodes the text and takes the first location passing the filter, or the first of all
        /// when no filter is given; any exception gives null, not an error.
        /// </summary>
        private async Task<Location> GetZipCodeLocation(string zipCode, string zipCodeCountryPostfix = null, Func<Location, bool> filter = null)
        {
            Location point = null;
            try
            {
                var locations = await Geocoding.GetLocationsAsync(zipCode);
                point = locations.FirstOrDefault(filter ?? (l => true));
            }
            catch { }

            // The second attempt runs only when the first found nothing and a country postfix was
            // given, with spaces removed from the postfix; GetLocation passes none, so only the
            // first attempt is made.
            if (point == null && !string.IsNullOrWhiteSpace(zipCodeCountryPostfix))
            {
                try
                {
                    var locations = await Geocoding.GetLocationsAsync(zipCode + " " + zipCodeCountryPostfix.Replace(" ", string.Empty));
                    point = locations.FirstOrDefault(filter ?? (l => true));
                }
                catch { }
            }

            return point;
        }

        /// <summary>
        /// Joins whichever parts are not blank. Example: "Jalisco" and "44100" give "Jalisco -
        /// 44100", a blank state gives "44100", and two blanks give an empty string.
        /// </summary>
        private string GetLocationString(string state, string zipCode)
        {
            if (!(string.IsNullOrWhiteSpace(state)) && !(string.IsNullOrWhiteSpace(zipCode)))
            {
                return $"{state} - {zipCode}";
            }
            else if (string.IsNullOrWhiteSpace(state) && !(string.IsNullOrWhiteSpace(zipCode)))
            {
                return $"{zipCode}";
            }
            else if (!(string.IsNullOrWhiteSpace(state)) && string.IsNullOrWhiteSpace(zipCode))
            {
                return $"{state}";
            }

            return string.Empty;
        }

        /// <summary>
        /// Shown when no painter matches; it differs from SetShortZipCodeErrorState only in the
        /// message.
        /// </summary>
        private void SetIncorrectZipCodeErrorState()
        {
            IsListVisible = false;
            IsDescriptionVisible = false;
            Painters.Clear();
            Error = TranslateExtension.GetValue("FindPainter_RegionPosctode_Error");
            IsError = true;
            IsDescriptionDisclosureVisible = true;
        }

        private void SetShortZipCodeErrorState()
        {
            Painters.Clear();
            Error = TranslateExtension.GetValue("FindPainter_5_Digits_Error"); ;
            IsError = true;
            IsListVisible = false;
            IsDescriptionVisible = false;
            IsDescriptionDisclosureVisible = true;

        }

        /// <summary>
        /// Builds rows numbered in enumeration order. Example: three painters become ResultNumber
        /// 1, 2 and 3, each with TotalResults 3. ToList runs the select once, so the counter is not
        /// advanced again; Count() enumerates the source once for each row.
        /// </summary>
        private List<PainterViewModel> GetPainterViewModelsFromPainters(IEnumerable<Painter> painters)
        {
            int resultIndex = 1;
            var results = painters.Select(l => new PainterViewModel()
            {
                Name = $"{l.FirstName} {l.FatherLastName} {l.MotherLastName}",
                PhoneNumber = l.PhoneNumber,
                IsCertified = l.CertifiedPainter,
                Location = GetLocationString(l.State, l.ZipCode),
                ResultNumber = resultIndex++,
                PostalCodeSearched = PostalCode,
                TotalResults = painters.Count()
            });
            return results.ToList();
        }

        private async Task<bool> ShowDisclaimerAndGetResult()
        {
            // Only an accept label is passed, so the modal has one button; the returned value is
            // what ModalHelper reports for that close.
            var result = await ModalHelper.DisplayAlert(
                TranslateExtension.GetValue("FindPainter_DisclaimerModal_Title"),
                TranslateExtension.GetValue("FindPainter_DisclaimerModal_Message"),
                TranslateExtension.GetValue("FindPainter_DisclaimerModal_Accept"),
                null);

            return result;
        }
    }
}
