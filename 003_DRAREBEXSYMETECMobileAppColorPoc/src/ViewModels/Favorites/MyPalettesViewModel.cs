/*
 * Shows the user's saved palettes as swatch view models and rebuilds that list whenever the store
 * reports a palette change. The empty-state text depends on whether any colors are saved. A color
 * change therefore only re-announces HasColors and EmptyTextBody, which read the store directly on
 * each get. Commands remove a palette, open palette creation, or switch to the Home tab; the last
 * two also send analytics events.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.CreatePalette;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Favorites
{
    public class MyPalettesViewModel : ViewModelBase
    {
        #region Variables
        ObservableCollection<ColorSwatchViewModel> _MyPalettes = new ObservableCollection<ColorSwatchViewModel>();
		#endregion

		#region Construction
		public MyPalettesViewModel()
		{
			SetMyPalettes();

			//listen for changes
			Globals.DataStore.UserInfo.MyPalettesChanged += (sender, e) => SetMyPalettes();

			Globals.DataStore.UserInfo.MyColorsChanged += (sender, e) =>
			{
				OnPropertyChanged(nameof(HasColors));
				OnPropertyChanged(nameof(EmptyTextBody));
			};
		}
		#endregion


		#region Public Properties & UI Bindings
		public ObservableCollection<ColorSwatchViewModel> MyPalettes
		{
			get => _MyPalettes;
			set
			{ 
				_MyPalettes = value;
				OnPropertyChanged(nameof(MyPalettes));
				OnPropertyChanged(nameof(HasPalettes));
			}
		}

		public bool HasPalettes => MyPalettes.Any();
		public bool HasColors => Globals.DataStore.UserInfo.MyColors.Any();
		public string EmptyTextBody
        {
			// With no saved colors the body uses the no-favorites key, otherwise the plain palette
			// body key.
			get => (!HasColors) ?
				TranslateExtension.GetValue("Palette_MyPalettes_Body_NoFavoritesSaved") :
				TranslateExtension.GetValue("Palette_MyPalettes_Body");
		}
		#endregion

		#region Functions
		private void SetMyPalettes()
		{
			var myPalettes = new List<ColorSwatchViewModel>();
			foreach (var palette in Globals.DataStore.UserInfo.MyPalettes)
			{
				// One swatch is built per stored palette, in store order; the list is typed by the
				// base swatch type.
				myPalettes.Add(new PaletteColorSwatchViewModel(palette, "FromMyPalettes"));
			}

			MyPalettes = new ObservableCollection<ColorSwatchViewModel>(myPalettes);
		}
		#endregion

		#region Commands

		public Command RemovePaletteCommand => new Command<PaletteColorSwatchViewModel>(OnRemovePalette);
		private void OnRemovePalette(PaletteColorSwatchViewModel vm)
		{
			//remove vm from list then refresh.
			vm.RemoveFromFavorites();
			// Removal goes through the swatch itself, so the list is rebuilt from the store
			// afterwards.
			SetMyPalettes();

		}

		public Command CreatePaletteCommand => new Command(OnCreatePaletteClicked);
		private void OnCreatePaletteClicked()
		{
			// Creation starts from a newly constructed UserPalette shown on a modal page.
			PushModal(new CreatePalettePage(new UserPalette()));
			DependencyService.Get<IAnalyticsManager>().SendEvent("my_palette_start", new List<string> { "FromMyPalettes" });
		}

		public Command ExploreColorCommand => new Command(OnExploreColor, AllowNavigation);
		private async void OnExploreColor()
		{
			await SwitchToTab(TabType.Home);
			DependencyService.Get<IAnalyticsManager>().SendEvent("explore_colors_clicked", new List<string> { "FromMyPalettes" });
		}
		#endregion
	}
}
