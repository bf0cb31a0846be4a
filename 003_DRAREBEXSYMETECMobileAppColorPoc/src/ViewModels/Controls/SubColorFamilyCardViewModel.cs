/*
 * Backs a card for a color sub-family that works in one of two modes. In selectable mode, tapping
 * it adds or removes the family's ID in the user's MyColorSubFamilies, and IsChecked mirrors that
 * membership. Otherwise, tapping it opens a list page of the family's colors. The constructor also
 * picks the card's font color from one of the family's preview colors.
 */
using static DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages.ColorFamilies;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Primer.Xamarin.Helpers;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using Color = Xamarin.Forms.Color;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
    public class SubColorFamilyCardViewModel : ViewModelBase
    {
        ColorFamilyLite _SubColorFamily;
        bool _IsSelectable;

        public string SubColorFamilyName { get; set; }
        /// <summary>
        /// An auto-property, so every change must be followed by an explicit OnPropertyChanged, as
        /// in OnCardTapped.
        /// </summary>
        public bool IsChecked { get; set; }
        public Color FontColor { get; set; }

        public SubColorFamilyCardViewModel(ColorFamilyLite colorFamilyLite, bool isSelectable)
        {
            _SubColorFamily = colorFamilyLite;
            _IsSelectable = isSelectable;
            if (_IsSelectable)
            {
                IsChecked = DataStore.UserInfo.MyColorSubFamilies.Contains(_SubColorFamily.ID);
            }
            // Uses the localized name when a resource exists, otherwise the raw family name.
            SubColorFamilyName = AppConstants.GetCollectionResourceString(_SubColorFamily.Name, "Name") ?? _SubColorFamily.Name;
            CardTappedCommand = new Command(OnCardTapped, AllowNavigation);

            // Chooses the fourth preview color if there are at least four, else the first, else 0.
            // For example, [11, 12, 13, 14] gives 14 and [11, 12] gives 11. A result of 0 skips
            // the font color lookup.
            var miniPreview = 0;

            if (_SubColorFamily.PreviewColors.Count() >= 4)
            {
                miniPreview = _SubColorFamily.PreviewColors[3];
            }
            else if (_SubColorFamily.PreviewColors.Count() >= 1)
            {
                miniPreview = _SubColorFamily.PreviewColors[0];
            }

            if (miniPreview > 0)
            {
                var ColorHelper = new ViewColor(DataStore.AllColors.FirstOrDefault(c => c.ColorID == miniPreview));

                if (!ReferenceEquals(ColorHelper, null))
                {
                    FontColor = ColorHelper.FontColor;
                }
            }
        }


        public Command CardTappedCommand { get; set; }
        /// <summary>
        /// The membership list is the source of truth: the new IsChecked value is read from it, not
        /// from the current IsChecked.
        /// </summary>
        async void OnCardTapped()
        {
            if (_IsSelectable)
            {
                if (DataStore.UserInfo.MyColorSubFamilies.Contains(_SubColorFamily.ID))
                {
                    IsChecked = false;
                    OnPropertyChanged(nameof(IsChecked));
                    DataStore.UserInfo.MyColorSubFamilies.Remove(_SubColorFamily.ID);
                }
                else
                {
                    IsChecked = true;
                    OnPropertyChanged(nameof(IsChecked));
                    DataStore.UserInfo.MyColorSubFamilies.Add(_SubColorFamily.ID);
                }
            }
            else
            {
                await RunTask(PushToPage(new ColorFamilyListPage(_SubColorFamily.Name, _SubColorFamily.Colors, AppConstants.Title_ColorFamilyList_ColorBrushes)), true, true);
            }

            // Spaces are stripped from the family name for the event, so "Warm Reds" is sent as
            // "WarmReds".
            DependencyService.Get<IAnalyticsManager>().SendEvent("browse_color_sub_family", new List<string>{ _SubColorFamily?.Name.Replace(" ", "") });
        }
    }
}
