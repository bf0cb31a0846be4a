/*
 * Stores whether the find-painter disclaimer was accepted, using Xamarin.Essentials SecureStorage,
 * and registers itself as the Xamarin.Forms dependency for IStorageDataService.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Essentials;

[assembly: Xamarin.Forms.Dependency(typeof(DRAREBEX.SYMETEC.MobileApp.ColorPoc.Services.StorageDataService))]
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Services
{
    public class StorageDataService : Services.IStorageDataService
    {
        public async Task<bool?> GetFindPainterDisclaimerAcceptedAsync()
        {
            // Returns null when nothing is stored or the text is not a valid bool. This lets
            // callers tell "never answered" apart from false.
            var result = await SecureStorage.GetAsync("FindPainterDisclosureAgreement");
            if (bool.TryParse(result, out var isFindPainterDisclosureAgreementAccepted))
            {
                return isFindPainterDisclosureAgreementAccepted;
            }

            return null;
        }

        public async Task SetFindPainterDisclaimerAcceptedAsync(bool isFindPainterDisclosureAgreementAccepted)
        {
            // bool.ToString writes "True" or "False", which bool.TryParse reads back.
            await SecureStorage.SetAsync("FindPainterDisclosureAgreement", isFindPainterDisclosureAgreementAccepted.ToString());
        }
    }

}
