/*
 * Lists the paintable rooms (except the one named "All") as selectable project cards and keeps a
 * single choice among them or a separate "Not sure yet" option. The constructor builds the cards
 * sorted by RoomID, colors them, and preselects whatever matches the user's stored project type.
 * OnSelectionChanged updates the card flags, the "Not sure yet" border and _SelectedProjectIndex
 * together. OnConfirmProject then reads _SelectedProjectIndex to write UserInfo.ProjectType and
 * set up photos before closing the screen. Closing pops a modal or goes back one page, depending
 * on how the view model was created.
 */
using static DRAREBEX.SYMETEC.MobileApp.ColorPoc.Classes.Globals;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Services;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Primer.Xamarin.Helpers;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
    public class SetProjectViewModel : ViewModelBase
    {
        /// <summary>
        /// Ordered by RoomID, so a card's position here is the index stored in
        /// _SelectedProjectIndex and the slot SetProjectCardColors colors.
        /// </summary>
        public ObservableCollection<ProjectCardViewModel> Projects { get; set; }
        
        /// <summary>
        /// Holds -1 when "Not sure yet" is chosen, otherwise a position in Projects; it starts at 0
        /// but is only read once IsAnyOptionSelected is true.
        /// </summary>
        private int _SelectedProjectIndex { get; set; }
        /// <summary>
        /// Decides in Close whether to pop a modal or navigate back one page.
        /// </summary>
        private bool _IsModal { get; set; }
        
        public SetProjectViewModel(bool isModal = false)
        {
            _IsModal = isModal;
            
            Projects = new ObservableCollection<ProjectCardViewModel>(from r in DataStore.PaintableRooms.Rooms.Items
                                                                      where r.Name != "All"
                                                                      orderby r.RoomID
                                                                      select new ProjectCardViewModel(r));

            // Must run after Projects is filled, because it indexes the cards by position.
            SetProjectCardColors();

            // If no card matches the stored room name, FirstOrDefault yields null, and
            // OnSelectionChanged treats that as choosing "Not sure yet".
            if (!ReferenceEquals(DataStore.UserInfo.ProjectType, null))
            {
                var selectedProject = Projects.FirstOrDefault(p => p.RoomName == AppConstants.GetRoomName(DataStore.UserInfo.ProjectType));

                OnSelectionChanged(selectedProject);
            }
            else
            {
                // With no stored project type, neither option is selected, so confirming does
                // nothing until the user picks one.
                SetNotSureYetBorderUnselected();
            }
        }

        /// <summary>
        /// Each read builds a new Command; none holds state.
        /// </summary>
        public Command CloseModal
        {
            get
            {
                return new Command(OnCloseModal);
            }
        }
        private void OnCloseModal()
        {
            Close();

            DependencyService.Get<IAnalyticsManager>().SendEvent("set_project_canceled");
        }

        public Command ConfirmProject
        {
            get
            {
                return new Command(OnConfirmProject);
            }
        }
        /// <summary>
        /// Does nothing unless a card or "Not sure yet" is selected; the index range check keeps
        /// ElementAt from throwing if the index is stale.
        /// </summary>
        private void OnConfirmProject()
        {
            if (IsAnyOptionSelected)
            {
                // "Not sure yet" stores "All" as the project type, but photos are set up only when
                // a room named "All" exists in the store.
                if (_SelectedProjectIndex == -1)
                {
                    DataStore.UserInfo.ProjectType = "All";

                    var selectedProject = DataStore.PaintableRooms.Rooms.Items.FirstOrDefault(r => r.Name == "All");

                    if (!ReferenceEquals(selectedProject?.RoomID, null))
                    {
                        DataService.SetupPhotos("All");
                    }
                }
                else if (_SelectedProjectIndex > -1 && _SelectedProjectIndex < Projects.Count())
                {
                    var selectedCardProject = Projects.ElementAt(_SelectedProjectIndex);

                    if (!ReferenceEquals(selectedCardProject, null))
                    {
                        var selectedProject = DataStore.PaintableRooms.Rooms.Items.FirstOrDefault(r => r.RoomID == selectedCardProject.RoomID);

                        if (!ReferenceEquals(selectedProject, null))
                        {
                            DataStore.UserInfo.ProjectType = selectedProject.Name;

                            DataService.SetupPhotos(selectedProject.Name);
                        }
                    }
                }
                // Reset before closing so the photo view restarts at the first photo for the new
                // project.
                DataStore.LastPhotoIndex = 0;
                Close();
                // Reports whatever ProjectType now holds, including a value left unchanged if no
                // matching room was found.
                DependencyService.Get<IAnalyticsManager>().SendEvent("set_project_confirm_room", new List<string> { DataStore.UserInfo.ProjectType });
            }
        }

        public Command SelectionChanged
        {
            get
            {
                return new Command<ProjectCardViewModel>(OnSelectionChanged);
            }
        }
        /// <summary>
        /// A null card stands for the "Not sure yet" option. Either way, all cards are cleared
        /// first, so at most one option stays selected.
        /// </summary>
        private void OnSelectionChanged(ProjectCardViewModel selectedProject)
        {
            if (!ReferenceEquals(selectedProject, null))
            {
                SetNotSureYetBorderUnselected();

                foreach (var p in Projects)
                {
                    p.SetUnselected();
                }
                selectedProject.SetSelected();

                _SelectedProjectIndex = Projects.IndexOf(selectedProject);

                // Notifies on Projects and IsAnyOptionSelected by hand, since the card flags
                // change inside the collection without replacing it.
                OnPropertyChanged(nameof(Projects));
                OnPropertyChanged(nameof(IsAnyOptionSelected));

                DependencyService.Get<IAnalyticsManager>().SendEvent("set_project_room_clicked", new List<string> { selectedProject.RoomName });
            }
            else
            {
                foreach (var p in Projects)
                {
                    p.SetUnselected();
                }

                SetNotSureYetBorderSelected();
                // -1 marks "Not sure yet" for OnConfirmProject.
                _SelectedProjectIndex = -1;

                DependencyService.Get<IAnalyticsManager>().SendEvent("set_project_room_clicked", new List<string> { "All" });
            }
        }

        private void Close()
        {
            if (_IsModal)
            {
                PopModal();
            }
            else
            {
                GoBack(1);
            }
        }


        /// <summary>
        /// Computed on each read; the setters that change its inputs raise its change notice.
        /// </summary>
        public bool IsAnyOptionSelected
        {
            get
            {
                return Projects.Any(p => p.IsSelected) ||
                       _NotSureYetIsSelected;
            }
        }

        private Xamarin.Forms.PancakeView.Border _NotSureYetBorder;
        public Xamarin.Forms.PancakeView.Border NotSureYetBorder
        {
            get
            {
                return _NotSureYetBorder;
            }
            set
            {
                _NotSureYetBorder = value;
                OnPropertyChanged(nameof(NotSureYetBorder));
            }
        }

        private bool _NotSureYetIsSelected = false;
        public bool NotSureYetIsSelected
        {
            get
            {
                return _NotSureYetIsSelected;
            }
            set
            {
                _NotSureYetIsSelected = value;
                OnPropertyChanged(nameof(NotSureYetIsSelected));
                // Also notifies IsAnyOptionSelected, because that property reads this flag.
                OnPropertyChanged(nameof(IsAnyOptionSelected));
            }
        }

        public void SetNotSureYetBorderSelected()
        {
            // Replaces the border object instead of changing it, so the setter's change notice
            // reaches the view; the selected border is 3 thick against 2 when unselected.
            NotSureYetBorder = new Xamarin.Forms.PancakeView.Border
            {
                Color = StyleHelper.TryGetColor(ThemeOverrideConstants.AppButtonBoxBorderSelected),
                Thickness = 3
            };
            NotSureYetIsSelected = true;
        }

        public void SetNotSureYetBorderUnselected()
        {
            NotSureYetBorder = new Xamarin.Forms.PancakeView.Border
            {
                Color = StyleHelper.TryGetColor(ThemeOverrideConstants.AppButtonBoxBorderColor),
                Thickness = 2
            };
            NotSureYetIsSelected = false;
        }

        /// <summary>
        /// Requires at least six cards, since ElementAt throws on a missing position; any cards
        /// after the sixth keep their default colors.
        /// </summary>
        private void SetProjectCardColors()
        {
            Projects.ElementAt(0).IconBackgroundColor = StyleHelper.TryGetColor(ThemeOverrideConstants.AppProjectCard1Background);
            Projects.ElementAt(0).IconFontColor = StyleHelper.TryGetColor(ThemeOverrideConstants.AppProjectCard1Icon);

            Projects.ElementAt(1).IconBackgroundColor = StyleHelper.TryGetColor(ThemeOverrideConstants.AppProjectCard2Background);
            Projects.ElementAt(1).IconFontColor = StyleHelper.TryGetColor(ThemeOverrideConstants.AppProjectCard2Icon);
            
            Projects.ElementAt(2).IconBackgroundColor = StyleHelper.TryGetColor(ThemeOverrideConstants.AppProjectCard3Background);
            Projects.ElementAt(2).IconFontColor = StyleHelper.TryGetColor(ThemeOverrideConstants.AppProjectCard3Icon);
            
            Projects.ElementAt(3).IconBackgroundColor = StyleHelper.TryGetColor(ThemeOverrideConstants.AppProjectCard4Background);
            Projects.ElementAt(3).IconFontColor = StyleHelper.TryGetColor(ThemeOverrideConstants.AppProjectCard4Icon);
            
            Projects.ElementAt(4).IconBackgroundColor = StyleHelper.TryGetColor(ThemeOverrideConstants.AppProjectCard5Background);
            Projects.ElementAt(4).IconFontColor = StyleHelper.TryGetColor(ThemeOverrideConstants.AppProjectCard5Icon);
            
            Projects.ElementAt(5).IconBackgroundColor = StyleHelper.TryGetColor(ThemeOverrideConstants.AppProjectCard6Background);
            Projects.ElementAt(5).IconFontColor = StyleHelper.TryGetColor(ThemeOverrideConstants.AppProjectCard6Icon);
        }
    }
}
