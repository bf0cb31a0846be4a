/*
 * Room-height step: it lists three height options, writes the chosen one to the shared
 * Models.PaintCalculator.Instance and pushes the doors-and-windows page. The selection setter
 * refreshes IsNextEnabled, and NextCommand does nothing while no height is chosen, matching the
 * size and drastic-change steps.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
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
    public class SetRoomHeightViewModel : ViewModelBase
    {
        /// <summary>
        /// Null until a height is picked, which is what makes IsNextEnabled false.
        /// </summary>
        private RoomHeightInfo _SelectedRoomHeight;

        public SetRoomHeightViewModel() : base()
        {
            // Three options in the order Standard, High, DoubleHigh. Each pairs a RoomHeight value
            // with an AppConstants value, a translated title and a translated description.
            RoomHeightOptions = new System.Collections.ObjectModel.ObservableCollection<RoomHeightInfo>
            {
                new RoomHeightInfo(RoomHeight.Standard, AppConstants.PaintCalcHeightS, TranslateExtension.GetValue("PaintCalculator_RoomHeight_Standard"), TranslateExtension.GetValue("PaintCalculator_RoomHeight_Standard_Description")),
                new RoomHeightInfo(RoomHeight.High, AppConstants.PaintCalcHeightH, TranslateExtension.GetValue("PaintCalculator_RoomHeight_High"), TranslateExtension.GetValue("PaintCalculator_RoomHeight_High_Description")),
                new RoomHeightInfo(RoomHeight.DoubleHigh, AppConstants.PaintCalcHeightDH, TranslateExtension.GetValue("PaintCalculator_RoomHeight_DoubleHigh"), TranslateExtension.GetValue("PaintCalculator_RoomHeight_DoubleHigh_Description"))
            };
        }

        public RoomHeightInfo SelectedRoomHeight 
        {
            get => _SelectedRoomHeight;
            set
            {
                _SelectedRoomHeight = value;
                OnPropertyChanged(nameof(SelectedRoomHeight));
                // Raised alongside the selection because IsNextEnabled is derived from it and
                // would otherwise not refresh in the view.
                OnPropertyChanged(nameof(IsNextEnabled));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<RoomHeightInfo> RoomHeightOptions { get; set; }

        public bool IsNextEnabled
        {
            get => SelectedRoomHeight != null;
        }

        public Command NextCommand
        {
            // Each read of NextCommand returns a new Command instance.
            get => new Command(async () =>
            {
                // Guards against running with no selection even if the command is invoked while
                // IsNextEnabled is false.
                if (SelectedRoomHeight != null)
                {
                    Models.PaintCalculator.Instance.RoomHeight = SelectedRoomHeight.RoomHeight;
                    // Logs the project type with the enum name of the chosen height, for example
                    // "DoubleHigh".
                    DependencyService.Get<IAnalyticsManager>().SendEvent("paintcalc_2_room_height", new List<string> { Classes.Globals.DataStore.UserInfo.ProjectType, SelectedRoomHeight.RoomHeight.ToString() });

                    // No Calculate call happens here; the doors-and-windows step is where the
                    // model is first computed and checked.
                    await RunTask(PushToPage(new SetRoomDetailsPage()), true);
                }
            });
        }
    }
}
