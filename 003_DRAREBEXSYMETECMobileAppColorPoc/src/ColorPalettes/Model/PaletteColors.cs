/*
 * Holds one computed palette: its kind plus two matched colours, the first helper result as
 * ThirtyColor and the second as TenColor.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels.Controls;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Model
{
    public class PaletteColors
    {
        public PaletteType PaletteType { get; set; }

        public TargetLABResult ThirtyColor { get; set; }

        public TargetLABResult TenColor { get; set; }
    }
}
