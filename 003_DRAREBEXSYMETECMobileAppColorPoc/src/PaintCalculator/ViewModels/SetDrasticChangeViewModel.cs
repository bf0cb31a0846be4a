/*
 * Final input step of the paint calculator. The user picks yes or no for a drastic change, and
 * confirming writes that choice into the shared Models.PaintCalculator.Instance, recalculates and
 * opens the results page. The selection lives in SelectedRoomChange, whose setter also refreshes
 * IsNextEnabled so a bound Next button follows it. Two analytics events surround the navigation:
 * one carries the choice and one carries the computed totals.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Controls;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using System;
using System.Collections.Generic;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.ViewModels
{
    public class SetDrasticChangeViewModel : ViewModelBase
    {
        /// <summary>
        /// Stays null until the user picks an option, which keeps IsNextEnabled false.
        /// </summary>
        private RoomChangeInfo _SelectedRoomChange;

        public SetDrasticChangeViewModel() : base()
        {
            // Exactly two options, each pairing a RoomChange value with an AppConstants value and
            // a translated label.
            RoomChangeOptions = new System.Collections.ObjectModel.ObservableCollection<RoomChangeInfo>
            {
                new RoomChangeInfo(RoomChange.Yes, AppConstants.PaintCalcChangeYes, TranslateExtension.GetValue("PaintCalculator_DrasticChange_Yes")),
                new RoomChangeInfo(RoomChange.No, AppConstants.PaintCalcChangeNo, TranslateExtension.GetValue("PaintCalculator_DrasticChange_No"))
            };
        }

        public RoomChangeInfo SelectedRoomChange 
        {
            get => _SelectedRoomChange;
            set
            {
                _SelectedRoomChange = value;
                OnPropertyChanged(nameof(SelectedRoomChange));
                // IsNextEnabled is computed from the selection and has no setter, so it must be
                // announced here or a bound button would keep its old state.
                OnPropertyChanged(nameof(IsNextEnabled));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<RoomChangeInfo> RoomChangeOptions { get; set; }

        public bool IsNextEnabled
        {
            get => SelectedRoomChange != null;
        }

        public Command NextCommand
        {
            // Each read of NextCommand returns a new Command instance.
            get => new Command(async () =>
            {
                // Leaves the model untouched if the command runs while nothing is selected.
                if (SelectedRoomChange != null)
                {
                    Models.PaintCalculator.Instance.RoomChange = SelectedRoomChange.RoomChange;
                    DependencyService.Get<IAnalyticsManager>().SendEvent("paintcalc_4_room_change", new List<string> { Classes.Globals.DataStore.UserInfo.ProjectType, SelectedRoomChange.RoomChange.ToString() });
                    // Calculate must run before the push because the results page reads NumCans,
                    // NumCoats and Area from the model.
                    Models.PaintCalculator.Instance.Calculate();
                    await RunTask(PushToPage(new ResultsPage()), true);
                    // Sent only after the navigation task has been awaited. It reports the figures
                    // Calculate produced, for example "Cans: 3, Coats: 2, Area: 40".
                    DependencyService.Get<IAnalyticsManager>().SendEvent("paintcalc_results", new List<string> { Classes.Globals.DataStore.UserInfo.ProjectType, $"Cans: {Models.PaintCalculator.Instance.NumCans.ToString()}, Coats: {Models.PaintCalculator.Instance.NumCoats.ToString()}, Area: {Models.PaintCalculator.Instance.Area.ToString()}" });
                }
            });
        }
    }
}
