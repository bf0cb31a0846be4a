/*
 * Names the two palette algorithms: Brimeria is 0 and the default, and Quavetia is 1.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Model
{
    public enum PaletteAlgorithmType
    {
        Brimeria,

        Quavetia
    }
}
