/*
 * Maps a `PaletteAlgorithmType` to a new algorithm instance on each call, so callers never share
 * algorithm objects.
 */
using System;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Interfaces;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Model;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ColorPalettes.Implementation
{
    public class PaletteAlgorithmFactory: IPaletteAlgorithmFactory
    {
        public IPaletteAlgorithm SelectPaletteAlgorithm(PaletteAlgorithmType algorithmType)
        {
            switch (algorithmType)
            {
                case PaletteAlgorithmType.Brimeria:
                    return new BrimeriaPaletteAlgorithm();
                case PaletteAlgorithmType.Quavetia:
                    return new QuavetiaPaletteAlgorithm();
                default:
                    // Any enum value without a case, including an undefined cast integer, throws
                    // `ArgumentOutOfRangeException` naming `algorithmType`.
                    throw new ArgumentOutOfRangeException(nameof(algorithmType), algorithmType, null);
            }
        }
    }
}
