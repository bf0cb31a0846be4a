/*
 * Prepares the detail view for one color family: its localized name, its subfamilies, a popularity
 * title and up to six popular color swatches. The constructor fills the plain values at once and
 * starts InitColors in the background. InitColors reads a feature flag and then, on the main
 * thread, looks up the popular color IDs in the data store and adds the matching swatches in one
 * batch. The popular command opens a list page that receives the full popular ID list.
 */
using MvvmHelpers;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models.General;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorFamilies;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Forms;
using Color = DRAREBEX.SYMETEC.MobileApp.Models.Classes.Color;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class SubColorFamilyViewModel : ViewModelBase
    {
        private List<int> _MostPopularColors;

        #region Constructors
        public SubColorFamilyViewModel(ColorFamily colorFamily)
        {
            // Falls back to the raw family name when no resource string is found.
            ColorFamilyName = AppConstants.GetCollectionResourceString(colorFamily.Name, Models.General.TypeResourceEnum.Name) ?? colorFamily.Name;
            _MostPopularColors = colorFamily.MostPopularColors;
            var obsSubFamilies = new ObservableCollection<ColorFamilyLite>(colorFamily.SubFamilies);

            SubColorFamilies = obsSubFamilies;

            // PopularColors is created by its property initializer before this line runs, so it
            // already exists when the background task adds to it.
            Task.Run(InitColors);

            PopularClickedCommand = new Command(OnPopularClicked, AllowNavigation);

            PopularTitle = $"{TranslateExtension.GetValue("Pages_ColorFamilies_ColorFamilyListPage_MostPopular_Title")} {ColorFamilyName}";
        }
        #endregion

        #region Private Methods
        private async void OnPopularClicked()
        {
            await RunTask(
                PushToPage(
                    new ColorFamilyListPage(ColorFamilyName, _MostPopularColors, "OverallPopular")
                ), true, true);
        }

        private async Task InitColors()
        {
            List<DefaultColorSwatchViewModel> colorsList = new List<DefaultColorSwatchViewModel>();

            var showColorNames = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowColorNames);

            Device.BeginInvokeOnMainThread(() =>
            {
                // Only the first six IDs are used, and an ID missing from AllColors, or a null
                // AllColors, adds nothing. For example, eight IDs with the second one unknown give
                // five swatches.
                foreach (var colorID in _MostPopularColors.Take(6))
                {
                    Color color = null;
                    color = Globals.DataStore.AllColors?.FirstOrDefault(x => x.ColorID == colorID);


                    if (color != null)
                    {
                        // The third argument is the inverse of the ShowColorNames flag.
                        colorsList.Add(new DefaultColorSwatchViewModel(color, $"FromPopular{ColorFamilyName}", !showColorNames.Value));
                    }
                }

                // Adding the collected list in one call raises a single collection change instead
                // of one for each swatch.
                PopularColors.AddRange(colorsList);
            });
        }
        #endregion

        #region Public Properties
        public string ColorFamilyName { get; set; }
        public string PopularTitle { get; set; }
        public ObservableCollection<ColorFamilyLite> SubColorFamilies { get; set; }
        public ObservableRangeCollection<DefaultColorSwatchViewModel> PopularColors { get; set; } = new ObservableRangeCollection<DefaultColorSwatchViewModel>();
        public Command PopularClickedCommand { get; set; }
        #endregion
    }
}
