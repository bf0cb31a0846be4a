/*
 * Strategy contract that builds a list of PaletteColors for one Color, drawing on the full
 * allColors list it is given.
 */
using System.Collections.Generic;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Model;
using DRAREBEX.SYMETEC.MobileApp.Models.Classes;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Interfaces
{
    public interface IPaletteAlgorithm
    {
        List<PaletteColors> CalculateColorPalettes(List<Color> allColors, Color color);
    }
}
