/*
 * Backs a tappable card for one color family, exposing its localized name, a swatch color parsed
 * from the DisplayAs hex and a text color that contrasts with it. The card is marked selected when
 * the family's ID appears in the user's saved family list in the global data store. On a tap it
 * reads the ShowSubfamilies feature flag, pushes either a color list page or a subfamily page, and
 * then sends an analytics event with the family name.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using DRAREBEX.Mobile.FeatureToggling.Interfaces;
using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorFamilies;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using Xamarin.Forms;
using AppConstants = DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants.AppConstants;
using Color = Xamarin.Forms.Color;



namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
	public class ColorFamilyCardViewModel : ViewModelBase
	{
		private ColorFamily _ColorFamily;

		private bool _IsSelected;

		public ColorFamilyCardViewModel(ColorFamily colorFamily, bool isSelectable)
		{
			ColorFamily = colorFamily;
			// Selection is read from the global store only here, at construction; to reflect later
			// changes, IsSelected has to be set.
			IsSelected = Classes.Globals.DataStore.UserInfo.MyColorFamilies.Contains(ColorFamily.ID);
		}

		public ColorFamily ColorFamily
		{
			get
			{
				return _ColorFamily;
			}
			set
			{
				// The other names are notified as well because ColorFamilyName, Color and
				// FontColor are all computed from the family on each read.
				_ColorFamily = value;
				OnPropertyChanged("ColorFamily");
				OnPropertyChanged("ColorFamilyName");
				OnPropertyChanged("Color");
				OnPropertyChanged("FontColor");
			}
		}

		/// <summary>
		/// When no localized resource string is found (null), the raw family name is used.
		/// </summary>
		public string ColorFamilyName => AppConstants.GetCollectionResourceString(ColorFamily.Name, "Name") ?? ColorFamily.Name;

		public Color Color => Color.FromHex(ColorFamily.DisplayAs);

		public Color FontColor
		{
			get
			{
				// Light swatches get the default button text color and dark ones get the inverted
				// color, so the name stays readable on the card background.
				if (!ColorMathHelpers.IsDark(ColorFamily.DisplayAs))
				{
					return StyleHelper.TryGetColor(StyleConstants.PmrColorButtonDefaultText);
				}
				return StyleHelper.TryGetColor(StyleConstants.PmrColorButtonDefaultTextInverted);
			}
		}

		public bool IsSelected
		{
			get
			{
				return _IsSelected;
			}
			set
			{
				_IsSelected = value;
				OnPropertyChanged("IsSelected");
			}
		}

		/// <summary>
		/// Each read builds a new Command, with AllowNavigation as its can-execute check.
		/// </summary>
		public Command CardTappedCommand => new Command(OnCardTapped, AllowNavigation);

		private async void OnCardTapped()
		{
			IFeature<bool> showSubfamilies = await FeaturesRegistry.GetFeatureAsync<bool>(FeatureKeys.ShowSubfamilies);
			// With the flag off, the color IDs of all subfamilies are joined into one list in
			// subfamily order. For example, subfamilies holding [1,2] and [3] give [1,2,3].
			if (!showSubfamilies.Value)
			{
				List<int> list = new List<int>();
				foreach (ColorFamilyLite subFamily in _ColorFamily.SubFamilies)
				{
					list.AddRange(subFamily.Colors);
				}

				await RunTask(PushToPage(new ColorFamilyListPage(_ColorFamily.Name, list, "Popular", Color, FontColor)));
			}
			else if (_ColorFamily.SubFamilies.Count == 1)
			{
				await RunTask(PushToPage(new ColorFamilyListPage(_ColorFamily.Name, _ColorFamily.SubFamilies[0].Colors, "Popular", Color, FontColor)));
			}
			else if (_ColorFamily.Colors.Count > 0)
			{
				await RunTask(PushToPage(new ColorFamilyListPage(_ColorFamily.Name, _ColorFamily.Colors, "Popular", Color, FontColor)));
			}
			else
			{
				await RunTask(PushToPage(new SubColorFamilyPage(_ColorFamily)));
			}
			// This is reached after whichever navigation branch ran has been awaited.
			DependencyService.Get<IAnalyticsManager>().SendEvent("browse_color_family", new List<string> { _ColorFamily.Name });
		}
	}
}
