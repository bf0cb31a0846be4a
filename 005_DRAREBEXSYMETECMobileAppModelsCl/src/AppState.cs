/*
 * Fixes the brand (Norbenex) and build configuration (Release) as compile-time constants, which
 * are copied into the code that uses them, so that code must be recompiled after a change.
 */
namespace DRAREBEX.SYMETEC.MobileApp.Models.Classes
{
    public static class AppState
    {
        public enum ApplicationBrand
        {
            Base, Quavetia, Brimeria, Norbenex
        }
        public enum BuildConfiguration
        {
            Release, Debug
        }

        public const ApplicationBrand AppBrand = ApplicationBrand.Norbenex;
        public const BuildConfiguration BuildConfig = BuildConfiguration.Release;
    }
}
