/*
 * Presents the color families as a bindable collection of card view models and offers a search
 * command. The parameterless constructor builds the cards from the families in Globals.DataStore,
 * while the other constructor uses the collection it is given as is. The search command pushes a
 * search page and then records an analytics event.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorFamilies;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.Search;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class ColorFamilyViewModel : ViewModelBase
    {
        /// <summary>
        /// Two tabs are set up, with "Suggested" selected at the start and "Favorites" not
        /// selected.
        /// </summary>
        public List<Components.TabViewModel> tabs = new List<Components.TabViewModel>()
        {
             new Components.TabViewModel(){Text = "Suggested", Selected = true},
            new Components.TabViewModel(){Text = "Favorites"},
        };
        public ObservableCollection<ColorFamilyCardViewModel> ColorFamilyList { get; set; }

        public ColorFamilyViewModel()
        {
            SetupColorCollection();
        }

        public ColorFamilyViewModel(ObservableCollection<ColorFamilyCardViewModel> colorFamilyList)
        {
            ColorFamilyList = colorFamilyList;
        }

        public Command SearchClickedCommand => new Command(OnSearchClicked, AllowNavigation);

        private async void OnSearchClicked()
        {
            await RunTask(PushToPage(new SearchPage()));
            // Runs only after the awaited page push returns, and tags the event with the screen it
            // came from.
            DependencyService.Get<IAnalyticsManager>().SendEvent(AnalyticsConstants.SearchClicked, new List<string>() { "FromColorFamilies" });
        }

        private void SetupColorCollection()
        {
            var obsColor = new ObservableCollection<ColorFamilyCardViewModel>(Globals
                    .DataStore.ColorGroupings.Families
                    .Select(f => new ColorFamilyCardViewModel(f, false)));

            ColorFamilyList = obsColor;
        }
    }
}
