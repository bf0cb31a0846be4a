/*
 * Six palette layouts: Stripe is 0 and the default, and Neighbor is 5.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls
{
    public enum PaletteType
    {
        Stripe,
        OppositeFandeck,
        GoldenTriangleSpiral,
        Opposite,
        Triadic,
        Neighbor
    }
}
