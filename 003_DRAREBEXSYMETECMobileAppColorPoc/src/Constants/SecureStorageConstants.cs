/*
 * nameof makes the storage key equal the identifier, so renaming the constant changes the key.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Constants
{
    public static class SecureStorageConstants
    {
        public const string FindPainterDisclosureAgreement = nameof(FindPainterDisclosureAgreement);
    }
}
