/*
 * Builds color cards for the user's saved colors and keeps them in step with the data store.
 * SetMyColors matches saved entries to the full color catalog and replaces the whole bound
 * collection. The constructor runs it once, and again on each MyColorsChanged event. Removal edits
 * the saved list, rebuilds the cards and logs an analytics event.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Favorites
{
    public class MyColorsViewModel : ViewModelBase
    {
        #region Variables
        ObservableCollection<ColorCardViewModel> _MyColors = new ObservableCollection<ColorCardViewModel>();
		#endregion

		#region Construction
		public MyColorsViewModel()
		{
			SetMyColors();

			//listen for changes
			Globals.DataStore.UserInfo.MyColorsChanged += (sender, e) => SetMyColors();
		}
		#endregion


		#region Public Properties & UI Bindings
		public ObservableCollection<ColorCardViewModel> MyColors
		{
			get => _MyColors;
			set
			{ 
				_MyColors = value;
				// The collection is replaced rather than edited, so both the list and HasColors
				// must be announced for bindings to refresh.
				OnPropertyChanged(nameof(MyColors));
				OnPropertyChanged(nameof(HasColors));
			}
		}

		public bool HasColors => MyColors.Any();

		#endregion

		#region Functions
		private void SetMyColors()
		{
			// This is an inner join on the color ID, and the output keeps the saved list's order.
			// A saved entry with no catalog match gets no card: with saved IDs 5 and 9 and only 9
			// in the catalog, one card is built.
			MyColors = new ObservableCollection<ColorCardViewModel>(Globals.DataStore.UserInfo.MyColors.Join(
				Globals.DataStore.AllColors,
				myColor => myColor.ColorId,
				color => color.ColorID,
				(myColor, color) => new ColorCardViewModel(new Models.ViewColor(color), "FromMyColors", true)));
		}
		#endregion

		#region Commands

		public Command RemoveColorCommand => new Command<ColorCardViewModel>(OnRemoveColor);
		private void OnRemoveColor(ColorCardViewModel vm)
		{
			// Only the first saved entry with the card's ID is removed. If none matches, nothing
			// changes and no event is sent.
			var colorToRemove = Globals.DataStore.UserInfo.MyColors?.FirstOrDefault(c => c.ColorId == vm.ViewColor.ColorID);
			if (colorToRemove != null)
			{
				Globals.DataStore.UserInfo.MyColors.Remove(colorToRemove);
				SetMyColors();
				DependencyService.Get<IAnalyticsManager>().SendEvent("my_color_remove", new List<string> {
				vm.ViewColor.ColorNumber, "FromMyColors"
				});
			}
		}

		/// <summary>
		/// Each call adds one more handler on top of the constructor's, so SetMyColors then runs
		/// once per handler on every change.
		/// </summary>
		public void SetUpMyColors()
		{
			//listen for changes
			Globals.DataStore.UserInfo.MyColorsChanged += (sender, e) => SetMyColors();
		}

		public Command ExploreColorCommand => new Command(OnExploreColor, AllowNavigation);
		private async void OnExploreColor()
		{
			await SwitchToTab(TabType.Home);
			DependencyService.Get<IAnalyticsManager>().SendEvent("explore_colors_clicked", new List<string> { "FromMyColors" });
		}

		#endregion
	}
}
