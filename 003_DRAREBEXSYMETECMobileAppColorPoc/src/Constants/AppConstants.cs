using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Converters;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Models.General;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants
{
    /// <summary>
    /// The app's image file names and the lookups of room and collection texts. Names passed
    /// through LocalizedImageSourceExtension get the brand's AppKey inserted before the extension.
    /// </summary>
    public static class AppConstants
    {
        #region Images

        public const string AppLogo = "AppLogo.png";
        public const string Background = "Background.png";
        public const string CartDryAdhesive = "CartDryAdhesive.png";
        public const string CartWetTester = "CartWetTester.png";
        public const string CertifiedPainter = "CertifiedPainter.png";
        public const string HeaderNorbenexLogoC = "HeaderNorbenexLogoC.png";
        public const string HeaderNorbenexLogoK = "HeaderNorbenexLogoK.png";
        public const string HeaderNorbenexLogoW = "HeaderNorbenexLogoW.png";
        public const string HomepageBanner = "HomepageBanner.png";
        public const string HomepageContentImage = "HomepageContentImage.png";
        public const string HomepageSampleImage = "HomepageSampleImage.png";
        public const string LegalBanner = "LegalBanner.png";
        public const string LegalLogo = "LegalLogo.png";
        public const string LoadingSplashImage = "LoadingSplashImage.png";
        public const string MenuBanner = "MenuBanner.png";
        public const string Packshot = "Packshot.png";
        public const string PaletteImage = "PaletteImage.png";
        public const string SampleBtn = "SampleBtn.png";
        public const string SampleInfoWetImage = "SampleInfoWetImage.png";
        public const string SelectedIndicator = "SelectedIndicator.png";
        public const string UnselectedIndicator = "UnselectedIndicator.png";
        public const string WelcomeAppInstructions_Step1Image = "WelcomeAppInstructions_Step1Image.png";
        public const string WelcomeAppInstructions_Step2Image = "WelcomeAppInstructions_Step2Image.png";
        public const string WelcomeAppInstructions_Step3Image = "WelcomeAppInstructions_Step3Image.png";

        /// <summary>
        /// Tab icons; the selected one carries the Selected suffix before its extension.
        /// </summary>
        public const string MainHome = "MainHome.png";
        public const string MainHome_Selected = "MainHome" + Selected + ".png";
        public const string MainFavs = "MainFavs.png";
        public const string MainCart = "MainCart.png";
        public const string MainMenu = "MainMenu.png";

        public const string PaintCalcChangeNo = "PaintCalcChangeNo.png";
        public const string PaintCalcChangeYes = "PaintCalcChangeYes.png";
        public const string PaintCalcHeightDH = "PaintCalcHeightDH.png";
        public const string PaintCalcHeightH = "PaintCalcHeightH.png";
        public const string PaintCalcHeightS = "PaintCalcHeightS.png";
        public const string PaintCalcResult1 = "PaintCalcResult1.png";
        public const string PaintCalcResult2 = "PaintCalcResult2.png";
        public const string PaintCalcResult3 = "PaintCalcResult3.png";
        public const string PaintCalcResult4 = "PaintCalcResult4.png";
        public const string PaintCalcSizeS = "PaintCalcSizeS.png";
        public const string PaintCalcSizeM = "PaintCalcSizeM.png";
        public const string PaintCalcSizeL = "PaintCalcSizeL.png";
        public const string PaintCalcSizeXL = "PaintCalcSizeXL.png";

        /// <summary>
        /// Share logos are read as embedded resources, so these are their manifest names.
        /// </summary>
        public const string ShareLogoBlack = "DRAREBEX.SYMETEC.MobileApp.ColorPoc.ShareLogoBlack.png";
        public const string ShareLogoBlackFB = "DRAREBEX.SYMETEC.MobileApp.ColorPoc.ShareLogoBlackFB.png";

        #endregion

        #region Names

        /// <summary>
        /// Suffix of a selected tab icon's file name, just before the extension.
        /// </summary>
        public const string Selected = "_Selected";

        /// <summary>
        /// StyleId of the Home page's trends list.
        /// </summary>
        public const string AppTrends = "AppTrends";

        /// <summary>
        /// List type the sub-family card opens its colours with: the first six and see-all.
        /// </summary>
        public const string Title_ColorFamilyList_ColorBrushes = "Popular";

        /// <summary>
        /// Glyph shown for a room type without an icon of its own (the same as the default type's).
        /// </summary>
        private const string RoomIcon_Default = "\uE05F";

        #endregion

        #region Methods

        public static string GetFileExtension(bool isPng)
        {
            return isPng ? ".png" : ".jpg";
        }

        /// <summary>
        /// The translated name of a room type (key RoomName_&lt;name without spaces&gt;), or the
        /// name itself when there is no text for it.
        /// </summary>
        public static string GetRoomName(string roomName)
        {
            if (string.IsNullOrEmpty(roomName))
            {
                return TranslateExtension.GetValue("RoomName_Default");
            }

            string name = TranslateExtension.GetValue("RoomName_" + roomName.Replace(" ", string.Empty));

            return string.IsNullOrEmpty(name) ? roomName : name;
        }

        public static string GetRoomIcon(string roomName)
        {
            switch (roomName?.Replace(" ", string.Empty))
            {
                case "LivingRoom":
                    return Primer.Xamarin.Constants.AppConstants.RoomIcon_LivingRoom;
                case "Bedroom":
                    return Primer.Xamarin.Constants.AppConstants.RoomIcon_Bedroom;
                case "Kitchen":
                    return Primer.Xamarin.Constants.AppConstants.RoomIcon_Kitchen;
                case "DiningRoom":
                    return Primer.Xamarin.Constants.AppConstants.RoomIcon_DiningRoom;
                case "Bathroom":
                    return Primer.Xamarin.Constants.AppConstants.RoomIcon_Bathroom;
                case "KidsRoom":
                    return Primer.Xamarin.Constants.AppConstants.RoomIcon_KidsRoom;
                case "Office":
                    return Primer.Xamarin.Constants.AppConstants.RoomIcon_Office;
                case "Exteriors":
                    return Primer.Xamarin.Constants.AppConstants.RoomIcon_Exteriors;
                case "Entry":
                    return Primer.Xamarin.Constants.AppConstants.RoomIcon_Entry;
                case "Gameroom":
                    return Primer.Xamarin.Constants.AppConstants.RoomIcon_Gameroom;
                default:
                    return RoomIcon_Default;
            }
        }

        /// <summary>
        /// The translated text of a collection or colour family (key
        /// Collections_&lt;name without spaces&gt;_&lt;field&gt;), or null when there is none, so
        /// callers fall back to the data's own text.
        /// </summary>
        public static string GetCollectionResourceString(string name, string field)
        {
            if (string.IsNullOrEmpty(name))
            {
                return null;
            }

            string value = TranslateExtension.GetValue($"Collections_{name.Replace(" ", string.Empty)}_{field}");

            return string.IsNullOrEmpty(value) ? null : value;
        }

        public static string GetCollectionResourceString(string name, TypeResourceEnum field)
        {
            return GetCollectionResourceString(name, field.ToString());
        }

        #endregion
    }
}
