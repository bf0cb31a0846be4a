/*
 * Collects door and window counts, copies them into the shared Models.PaintCalculator.Instance and
 * runs Calculate as a check before moving on. If the computed area or can count is zero or
 * negative, the user stays on this page and sees an error toast. Otherwise an analytics event is
 * sent and the drastic-change page is pushed.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using Primer.Xamarin.Components;
using Primer.Xamarin.Helpers;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.ViewModels
{
    public class SetRoomDetailsViewModel : ViewModelBase
    {
        public SetRoomDetailsViewModel() : base()
        {

        }

        /// <summary>
        /// Both counts are plain auto-properties with no change notification, and they start at 0.
        /// </summary>
        public int NumDoors { get; set; }

        public int NumWindows { get; set; }

        public Command NextCommand
        {
            get => new Command(async () =>
            {
                Models.PaintCalculator.Instance.NumDoors = NumDoors;
                Models.PaintCalculator.Instance.NumWindows = NumWindows;
                // The result is used here only as a check; the drastic-change step calls Calculate
                // again after it sets its own input.
                Models.PaintCalculator.Instance.Calculate();

                // Either value at or below zero blocks the flow. For example, Area 0 with NumCans
                // 2 still shows the toast.
                if (Models.PaintCalculator.Instance.Area <= 0 || Models.PaintCalculator.Instance.NumCans <= 0)
                {
                    var toast = new Toast
                    {
                        Text = string.Format(TranslateExtension.GetValue("PaintCalculator_NegativeCans_Error")),
                        State = Primer.Xamarin.Components.ToastEnums.State.Destructive,
                        HideIcon = true
                    };

                    // Shown from the top and dismissed on its own after 5000 ms, that is, five
                    // seconds.
                    NavigationHelper.DisplayToast(toast, Direction.Top, isAutodismiss: true, 5000);
                }
                else
                {
                    DependencyService.Get<IAnalyticsManager>().SendEvent("paintcalc_3_room_details", new List<string> { Classes.Globals.DataStore.UserInfo.ProjectType, $"Doors: {NumDoors}, Windows: {NumWindows}" });

                    await RunTask(PushToPage(new SetDrasticChangePage()), true);
                }
            });
        }
    }
}
