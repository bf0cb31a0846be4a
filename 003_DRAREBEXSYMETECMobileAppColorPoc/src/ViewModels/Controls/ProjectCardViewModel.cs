/*
 * Backs a selectable room card that holds the room's ID plus a display name and icon looked up
 * from the room's name, and shows its selection through a themed border. SetSelected and
 * SetUnselected replace the Border (thickness 3 when selected, 2 when not) and set the IsSelected
 * flag together; a new card starts unselected.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;
using Primer.Xamarin.Constants;
using Primer.Xamarin.Helpers;
using Xamarin.Forms;
using AppConstants = DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants.AppConstants;
using Color = Xamarin.Forms.Color;
using Xamarin.Forms.PancakeView;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
    public class ProjectCardViewModel : ViewModelBase
    {
        private Border _Border;

        private bool _IsSelected;

        /// <summary>
        /// The icon colors are set once at initialization: a white background and the core text
        /// color from styles.
        /// </summary>
        public Color IconBackgroundColor { get; set; } = Color.White;
        public Color IconFontColor { get; set; } = StyleHelper.TryGetColor(StyleConstants.PmrColorCoreText);

        public ProjectCardViewModel(Room room)
        {
            RoomID = room.RoomID;
            RoomName = AppConstants.GetRoomName(room.Name);
            RoomIcon = AppConstants.GetRoomIcon(room.Name);

            SetUnselected();
        }

        public string RoomName { get; set; }

        public string RoomIcon { get; set; }

        public int RoomID { get; set; }

        public Border Border
        {
            get
            {
                return _Border;
            }
            set
            {
                _Border = value;
                OnPropertyChanged(nameof(Border));
            }
        }

        public bool IsSelected
        {
            get { return _IsSelected; }
            // Setting this directly changes only the flag, while the border changes only through
            // SetSelected or SetUnselected.
            set { _IsSelected = value; OnPropertyChanged(nameof(IsSelected)); }
        }

        public void SetSelected()
        {
            // A new Border object is assigned rather than changing the old one, so the setter
            // raises a change notification for the new color and thickness.
            Border = new Border
            {
                Color = StyleHelper.TryGetColor(ThemeOverrideConstants.AppButtonBoxBorderSelected),
                Thickness = 3
            };
            IsSelected = true;
        }

        public void SetUnselected()
        {
            Border = new Border
            {
                Color = StyleHelper.TryGetColor(ThemeOverrideConstants.AppButtonBoxBorderColor),
                Thickness = 2
            };
            IsSelected = false;
        }
    }
}
