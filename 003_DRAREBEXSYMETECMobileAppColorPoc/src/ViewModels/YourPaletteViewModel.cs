/*
 * Shows the quiz result palette: the colors the user liked, as swatches. The constructor records
 * ShowingYourPalette as the quiz state and builds the list. It sets two buttons when there are
 * liked colors and only restart when there are none, then deletes the SwipeImages directory. The
 * left action restarts to the designer screen. The right action copies the palette into My Colors
 * and switches tabs, or restarts when the palette is empty.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.VirtualConsult;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Extensions;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using static DRAREBEX.SYMETEC.MobileApp.Models.Classes.User;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class YourPaletteViewModel : VirtualConsult
    {
        public YourPaletteViewModel()
        {
            IsProgressVisible = false;
            Title = TranslateExtension.GetValue("Controls_VirtualConsultant_YourPalette_Title");
            Subtitle = string.Empty;

            // Saving this state makes VirtualConsultViewModel open the palette directly the next
            // time it is built.
            Globals.DataStore.UserInfo.CurrentQuizState = QuizState.ShowingYourPalette;
            SetupColorCollection();

            if (ColorsList.Count > 0)
            {
                SetAsTwoButtons(TranslateExtension.GetValue("Controls_VirtualConsultant_YourDesigner_Restart"), TranslateExtension.GetValue("Controls_VirtualConsultant_YourPalette_AddAllFavorites"));
            }
            else
            {
                SetAsOneButton(TranslateExtension.GetValue("Controls_VirtualConsultant_YourDesigner_Restart"));
            }

            ColorTools.DeleteDirectory("SwipeImages");
        }

        public ObservableCollection<DefaultColorSwatchViewModel> ColorsList { get; set; }

        /// <summary>
        /// Sets up the palette on the screen with the colors the user liked
        /// </summary>
        private void SetupColorCollection()
        {
            // Swatches keep the order of AllColors, not the order in which the colors were liked.
            ColorsList = new ObservableCollection<DefaultColorSwatchViewModel>(Globals.DataStore.AllColors.Where(color => Globals.DataStore.UserInfo.LikedColors.Contains(color.ColorID)).Select(color => new DefaultColorSwatchViewModel(color, "FromQuizResults", true)));

            var colors = string.Join(",", ColorsList.Select(x => x.ViewColor.ColorNumber).ToList());

            // A long payload is replaced by the count. For example, 30 numbers of 8 characters
            // join to 269 characters, so only "30" is sent.
            if (colors.ToCharArray().Count() > 100)
            {
                colors = ColorsList.Count.ToString();
            }

            DependencyService.Get<IAnalyticsManager>().SendEvent("quiz_your_palette", new List<string> { colors });
        }

        public override ContentView LeftAction()
        {
            ResetVirtualConsultData();

            DependencyService.Get<IAnalyticsManager>().SendEvent("quiz_restart");

            return new YourDesignerView();
        }

        public override ContentView RightAction()
        {
            var colors = "";
            if (ColorsList.Count > 0)
            {
                //Add the colors to the users Color Collection (Now My Colors)
                if (ColorsList != null)
                {
                    foreach (var color in ColorsList)
                    {
                        // Colors already in My Colors are skipped by ID, so pressing again adds no
                        // duplicates and the logged string lists only newly added numbers.
                        if (!Globals.DataStore.UserInfo.MyColors.Any(c => c.ColorId == color.ViewColor.ColorID))
                        {
                            Globals.DataStore.UserInfo.MyColors.Add(new UserColor(color.ViewColor.ColorID));
                            colors += $"{color.ViewColor.ColorNumber} ";
                        }
                    }
                }

                // The tab switch is queued on the main thread, and this method returns without
                // waiting for it.
                Device.BeginInvokeOnMainThread(async () => await RunTask(SwitchToTab(TabType.MyColors, true), true, true));

                DependencyService.Get<IAnalyticsManager>().SendEvent("my_color_add", new List<string> { colors, "FromQuizResults" });
            }
            else
            {
                // With an empty palette the right action restarts like LeftAction, but without
                // sending the restart event.
                ResetVirtualConsultData();
                return new YourDesignerView();
            }

            // Null tells VirtualConsultViewModel to keep the current view while the tab switch
            // happens.
            return null;
        }
    }
}
