/*
 * Holds the app's icon glyph strings and header logo file names as named values. Nearly every icon
 * is a one-character string in the Unicode Private Use Area, which has no standard glyphs, so it
 * shows the intended icon only in a font that maps that code point. Most members are const, so
 * their values are fixed into the using code when it is built; after changing one, that code must
 * be rebuilt.
 */
namespace Primer.Xamarin.Constants
{
    public static class AppConstants
    {
        // icons
        #region Icons

        public const string RoomIcon_LivingRoom = "\uE004";
        public const string RoomIcon_Bedroom = "\uE007";
        public const string RoomIcon_Kitchen = "\uE003";
        public const string RoomIcon_DiningRoom = "\uE008";
        public const string RoomIcon_Bathroom = "\uE006";
        public const string RoomIcon_KidsRoom = "\uE00C";
        public const string RoomIcon_Office = "\uE005";
        public const string RoomIcon_Exteriors = "\uE00A";
        public const string RoomIcon_Entry = "\uE009";
        public const string RoomIcon_Gameroom = "\uE00B";

        public const string NavIcon_Home = "\uE023";
        public const string NavIcon_Cart = "\uE00F";
        public const string NavIcon_MyColours = "\uE029";
        public const string NavIcon_OrderHistory = "\uE02C";
        public const string NavIcon_VirtualConsult = "\uE019";
        public const string NavIcon_Match = "\uE012";
        public const string NavIcon_All = "\uE00D";
        /// <summary>
        /// Trends, Collections and MyProjects share one code point with LibraryIcon, so all four
        /// draw the same glyph; giving one of them a different icon means giving it a new value.
        /// </summary>
        public const string NavIcon_Trends = "\uE01F";
        public const string NavIcon_Collections = "\uE01F";
        public const string NavIcon_MyProjects = "\uE01F";
        public const string NavIcon_Settings = "\uE01A";
        public const string NavIcon_Message = "\uE001";
        public const string NavIcon_StoreLocator = "\uE02E";
        public const string NavIcon_Support = "\uE02D";
        public const string NavIcon_Favorite = "\uE037";
        public const string NavIcon_ColorFinder = "\uE039";
        public const string NavIcon_PaintCalculator = "\uE02F";

        /// <summary>
        /// SuccessSymbol and VerifiedColorIcon share the same code point.
        /// </summary>
        public const string WarningSymbol = "\uE002";
        public const string SuccessSymbol = "\uE027";
        public const string InfoSymbol = "\uE054";
        public const string CheckMark = "\uE03B";

        public const string ActionIcon_Back = "\uE020";
        public const string ActionIcon_Share = "\uE018";
        public const string ActionIcon_AddtoCart = "\uE010";
        public const string ActionIcon_RemoveFromCart = "\uE011";
        public const string ActionIcon_Dislike = "\uE014";
        public const string ActionIcon_Like = "\uE036";
        public const string ActionIcon_Calibrate = "\uE000";
        /// <summary>
        /// Unlike its neighbours this is a plain ASCII letter, so what it draws depends on the
        /// label's font; a regular text font shows the letter K.
        /// </summary>
        public const string ActionIcon_CheckMark = "K";
        /// <summary>
        /// Trash and Delete share a code point, as do ViewColor and Search, and Help and
        /// NavIcon_Support.
        /// </summary>
        public const string ActionIcon_Trash = "\uE041";
        public const string ActionIcon_Edit = "\uE015";
        public const string ActionIcon_ViewColor = "\uE017";
        public const string ActionIcon_ForwardArrow = "\uE026";
        public const string ActionIcon_ViewStory = "\uE02A";
        public const string ActionIcon_ViewQRCode = "\uE02B";
        public const string ActionIcon_Help = "\uE02D";

        public const string ActionIcon_Favorite = "\uE035";
        public const string ActionIcon_RemoveFavorite = "\uE038";
        public const string ActionIcon_Search = "\uE017";
        public const string ActionIcon_Rotate = "\uE022";
        public const string ActionIcon_Plus = "\uE040";
        public const string ActionIcon_Delete = "\uE041";

        public const string SignInIcon_Google = "\uE031";
        public const string SignInIcon_Facebook = "\uE030";
        public const string SignInIcon_Apple = "\uE032";

        public const string MatchFromPhoto_Pinterest = "\uE034";
        public const string MatchFromPhoto_Instagram = "\uE033";

        public const string DeviceIcon_DataColor = "\uE01D";
        public const string DeviceIcon_Nix = "\uE01B";
        public const string DeviceIcon_ColorMuse = "\uE01E";
        public const string DeviceIcon_ColorEye = "\uE01C";

        public const string CameraIcon = "\uE028";
        public const string LibraryIcon = "\uE01F";

        public const string VerifiedColorIcon = "\uE027";

        public const string SelectFieldIcon = "\uE045";
        #endregion
        

        // light or dark uses
        #region Light or Dark Icons 
        public const string HeaderLogoLight = "HeaderLogoW.png";
        public const string HeaderLogoDark = "HeaderLogoK.png";

        /// <summary>
        /// These are static fields, not const: any code can reassign them at runtime, and every
        /// later reader sees the change. Like ActionIcon_CheckMark, they are plain ASCII letters
        /// whose look depends on the font.
        /// </summary>
        public static string ThumbsUpIcon = "G";
        public static string ThumbsDownIcon = "b";
        #endregion

        
    }
}
