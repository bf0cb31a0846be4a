/*
 * Room-size step of the paint calculator. It offers four sizes, stores the chosen one on the
 * shared Models.PaintCalculator.Instance and pushes the room-height page. From there each step's
 * NextCommand pushes the next page in turn: height, then doors and windows, then drastic change,
 * then results. All of these steps write into the same model instance. SelectedRoomSize drives
 * IsNextEnabled, so a bound Next button is enabled only once a size is picked.
 */
using Newtonsoft.Json;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Models;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.Pages;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.PaintCalculator.ViewModels
{
    public class SetRoomDimensionsViewModel : ViewModelBase
    {
        /// <summary>
        /// Stays null until a size is chosen, which keeps IsNextEnabled false.
        /// </summary>
        private RoomSizeInfo _SelectedRoomSize;

        public SetRoomDimensionsViewModel() : base()
        {
            // Four options in the order Small, Medium, Large, ExtraLarge. Each pairs a RoomSize
            // value with an AppConstants value, a translated title and a translated description.
            RoomSizeOptions = new System.Collections.ObjectModel.ObservableCollection<RoomSizeInfo>
            {
                new RoomSizeInfo(RoomSize.Small, AppConstants.PaintCalcSizeS, Converters.TranslateExtension.GetValue("PaintCalculator_RoomSize_Small"), Converters.TranslateExtension.GetValue("PaintCalculator_RoomSize_Small_Description")),
                new RoomSizeInfo(RoomSize.Medium, AppConstants.PaintCalcSizeM, Converters.TranslateExtension.GetValue("PaintCalculator_RoomSize_Medium"), Converters.TranslateExtension.GetValue("PaintCalculator_RoomSize_Medium_Description")),
                new RoomSizeInfo(RoomSize.Large, AppConstants.PaintCalcSizeL, Converters.TranslateExtension.GetValue("PaintCalculator_RoomSize_Large"), Converters.TranslateExtension.GetValue("PaintCalculator_RoomSize_Large_Description")),
                new RoomSizeInfo(RoomSize.ExtraLarge, AppConstants.PaintCalcSizeXL, Converters.TranslateExtension.GetValue("PaintCalculator_RoomSize_ExtraLarge"), Converters.TranslateExtension.GetValue("PaintCalculator_RoomSize_ExtraLarge_Description"))
            };
        }

        public RoomSizeInfo SelectedRoomSize 
        {
            get => _SelectedRoomSize;
            set
            {
                _SelectedRoomSize = value;
                OnPropertyChanged(nameof(SelectedRoomSize));
                // IsNextEnabled has no setter, so its change has to be raised here for the bound
                // button to update.
                OnPropertyChanged(nameof(IsNextEnabled));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<RoomSizeInfo> RoomSizeOptions { get; set; }

        public bool IsNextEnabled 
        { 
            get => SelectedRoomSize != null; 
        }

        public Command NextCommand
        {
            // Each read of NextCommand builds a new Command instance.
            get => new Command(async () =>
            {
                // Does nothing if no size is selected, so the model and the navigation stack stay
                // unchanged.
                if (SelectedRoomSize != null)
                {
                    Models.PaintCalculator.Instance.RoomSize = SelectedRoomSize.RoomSize;
                    // The event carries the project type and the enum name, for example "Medium".
                    DependencyService.Get<IAnalyticsManager>().SendEvent("paintcalc_1_room_size", new List<string> { Classes.Globals.DataStore.UserInfo.ProjectType, SelectedRoomSize.RoomSize.ToString() });
                    // The size is written before the push, so later steps and their Calculate
                    // calls see it.
                    await RunTask(PushToPage(new SetRoomHeightPage()), true);
                }
            });
        }
    }
}
