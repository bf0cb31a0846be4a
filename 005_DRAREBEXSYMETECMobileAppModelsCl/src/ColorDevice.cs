using DRAREBEX.SYMETEC.ColorIT.ColorSpaces.Classes;

namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public enum ProductType
    {
        Wet,
        Adhesive,
        ColorSwatch,
        // names used by the app for the same products
        Chips = ColorSwatch,
        Paint = Wet,
        WetTester = Wet,
        AdhesiveTester = Adhesive
    }

    /// <summary>
    /// Device sources. The D50 and D65 suffixes name the illuminant of the reading. Unknown comes
    /// first, so it is the default value, 0.
    /// </summary>
    public enum DeviceReadingType
    {
        Unknown,
        DataColor_ColorReader,
        Nix_D50,
        ColorEye,
        ColorMuse_D65,
        Nix_D65,
        // reading sources used by the app
        Normal,
        Spot,
        Read,
        Pic,
        AddMyImage,
        Browser
    }
}
