/*
 * Builds the swatch list for one colour family page. The constructor stores the colour IDs and
 * resolves a display name through AppConstants, falling back to the raw family name. It then
 * starts SetupColorCollection, which loads the ShowColorNames feature flag and fills
 * DRAREBEXColors by looking each ID up in Globals.DataStore.AllColors. For type "Popular" only the
 * first six IDs are shown and HasViewAll is raised when more exist; ViewAllCommand then appends
 * the rest and retitles the page. For "OverallPopular" all IDs are shown with no view-all, and any
 * other type leaves the list empty.
 */
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using MvvmHelpers;
using DRAREBEX.Mobile.FeatureToggling;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.ColorFamilies
{
    public class ColorFamilyListViewModel : ViewModelBase
    {
        #region Fields
        /// <summary>
        /// Ordered colour IDs: their order sets the swatch order, and index 6 is where the initial
        /// batch ends and the view-all batch begins.
        /// </summary>
        private List<int> _ColorIDs = new List<int>();
        private string _FamilyName = string.Empty;
        private bool _HasViewAll;
        #endregion
        #region Properties
        public ObservableRangeCollection<DefaultColorSwatchViewModel> DRAREBEXColors { get; set; } =
            new ObservableRangeCollection<DefaultColorSwatchViewModel>();

        public bool HasViewAll
        {
            get
            {
                return _HasViewAll;
            }
            set
            {
                _HasViewAll = value;
                OnPropertyChanged("HasViewAll");
            }
        }

        /// <summary>
        /// A new Command instance is created on every read of this property.
        /// </summary>
        public ICommand ViewAllCommand => new Command(OnViewAllCommand);

        /// <summary>
        /// Filled by InitShowColorNames; swatches receive hideLabel = !Value, so a true flag makes
        /// the names visible.
        /// </summary>
        public IFeature<bool> ShowColorNames { get; set; }
        #endregion
        #region Constructor
        public ColorFamilyListViewModel(string familyName, List<int> colorIDs, string type)
        {
            _ColorIDs = colorIDs;
            // The resolved name is used for the title and inside the from-point and analytics
            // strings.
            _FamilyName = AppConstants.GetCollectionResourceString(familyName, "Name") ?? familyName;
            SetupColorCollection(type);
        }
        #endregion
        #region Command execution methods
        private void OnViewAllCommand()
        {
            // Cleared first, so the button disappears even when there are six IDs or fewer and
            // nothing gets appended.
            HasViewAll = false;
            var list = new List<DefaultColorSwatchViewModel>();

            if (_ColorIDs.Count > 6)
            {
                // Starts at 6 because SetupColorCollection already added indexes 0 to 5; with 10
                // IDs this adds indexes 6 to 9. IDs with no matching colour are skipped.
                for (int i = 6; i < _ColorIDs.Count; i++)
                {
                    var c = Globals.DataStore.AllColors?.FirstOrDefault(x => x.ColorID == _ColorIDs[i]);
                    if (c != null)
                    {
                        list.Add(new DefaultColorSwatchViewModel(c, "FromSeeAll" + _FamilyName, !ShowColorNames.Value));
                    }
                }

                DRAREBEXColors.AddRange(list, NotifyCollectionChangedAction.Add);
                Title = TranslateExtension.GetValue("Pages_ColorFamilies_ColorFamilyListPage_All_Title") + " " + _FamilyName;
            }
            // Sent whether or not any colours were appended, with spaces stripped from the family
            // name.
            DependencyService.Get<IAnalyticsManager>().SendEvent("browse_color_family_see_all", new List<string>() { _FamilyName.Replace(" ", "") });
        }
        #endregion
        #region Private methods
        private async void SetupColorCollection(string type)
        {
            // Awaited first because every swatch built below reads ShowColorNames.Value.
            await InitShowColorNames();
            var list = new List<DefaultColorSwatchViewModel>();
            if (type == "Popular")
            {
                foreach (int colorID in _ColorIDs.Take(6))
                {
                    DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color color = Globals.DataStore.AllColors?.FirstOrDefault(x => x.ColorID == colorID);
                    if (color != null)
                    {
                        // The from-point differs by path: "FromColorFamily" and "FromPopular" use
                        // the name with spaces removed, while "FromSeeAll" uses the name as it is.
                        list.Add(new DefaultColorSwatchViewModel(color, "FromColorFamily" + _FamilyName.Replace(" ", ""), !ShowColorNames.Value));
                    }
                }
                DRAREBEXColors.AddRange(list, NotifyCollectionChangedAction.Add);

                Title = _FamilyName ?? "";
                // With 8 IDs, six are shown and HasViewAll is true; with exactly 6 it is false.
                HasViewAll = _ColorIDs.Count > 6;
            }
            else if (type == "OverallPopular")
            {
                foreach (int colorID in _ColorIDs)
                {
                    DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color color = Globals.DataStore.AllColors?.FirstOrDefault(x => x.ColorID == colorID);

                    if (color != null)
                    {
                        list.Add(new DefaultColorSwatchViewModel(color, "FromPopular" + _FamilyName.Replace(" ", string.Empty), !ShowColorNames.Value));
                    }
                }
                DRAREBEXColors.AddRange(list, NotifyCollectionChangedAction.Add);

                Title = _FamilyName ?? "";
                HasViewAll = false;
            }
        }
        private async Task InitShowColorNames()
        {
            await RunTask(Task.Run(async () =>
                {
                    // Fetched only once; a flag that was assigned earlier is kept.
                    if (ShowColorNames == null)
                    {
                        ShowColorNames =
                            await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowColorNames);
                    }
                }),
                true);
        }
        #endregion
    }
}
