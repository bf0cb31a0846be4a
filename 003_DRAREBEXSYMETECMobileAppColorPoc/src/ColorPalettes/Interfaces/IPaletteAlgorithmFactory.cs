/*
 * Maps a PaletteAlgorithmType value to the IPaletteAlgorithm implementation that computes the
 * palettes.
 */
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Model;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Interfaces
{
    public interface IPaletteAlgorithmFactory
    {
        IPaletteAlgorithm SelectPaletteAlgorithm(PaletteAlgorithmType algorithmType);
    }
}
