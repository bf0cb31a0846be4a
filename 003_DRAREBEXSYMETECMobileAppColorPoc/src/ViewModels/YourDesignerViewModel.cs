/*
 * Drives the designer start screen of the virtual consult. The constructor picks the buttons based
 * on whether the user already has color families. Both actions lead to the color family chooser,
 * and the left one clears earlier quiz data first.
 */
using System.Linq;
using Newtonsoft.Json;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls.VirtualConsult;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Extensions;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Components;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public class YourDesignerViewModel : VirtualConsult
    {
        public YourDesignerViewModel()
        {
            IsProgressVisible = false;
            Title = string.Empty;
            Subtitle = string.Empty;

            // With at least one saved color family the screen offers restart and continue; with
            // none, it offers only start.
            if (Globals.DataStore.UserInfo.MyColorFamilies.Any())
            {
                SetAsTwoButtons(TranslateExtension.GetValue("Controls_VirtualConsultant_YourDesigner_Restart"), TranslateExtension.GetValue("Controls_VirtualConsultant_YourDesigner_Continue"));
            }
            else
            {
                SetAsOneButton(TranslateExtension.GetValue("Controls_VirtualConsultant_YourDesigner_Start"));
            }

            SetColorConsultant();
        }

        public string ConsultantImageSource { get; set; }

        /// <summary>
        /// The user is restarting.
        /// </summary>
        public override ContentView LeftAction()
        {
            // Quiz data is cleared before the chooser is returned, so the restart begins from an
            // empty quiz.
            ResetVirtualConsultData();
            DependencyService.Get<IAnalyticsManager>().SendEvent("quiz_restart");
            return new ChooseColorFamilyView();
        }

        /// <summary>
        /// The user is starting the quiz, switch to the color families selection control
        /// </summary>
        public override ContentView RightAction()
        {
            // Unlike LeftAction, this does not reset any quiz data.
            DependencyService.Get<IAnalyticsManager>().SendEvent("quiz_start");
            return new ChooseColorFamilyView();
        }

        public void SetColorConsultant()
        {

        }
    }
}
