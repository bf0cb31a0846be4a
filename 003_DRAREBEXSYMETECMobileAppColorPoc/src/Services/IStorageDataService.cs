/*
 * Reads and writes whether the find-painter disclaimer was accepted. The nullable result allows a
 * third state besides true and false.
 */
using System.Threading.Tasks;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Services
{
    public interface IStorageDataService
    {
        Task<bool?> GetFindPainterDisclaimerAcceptedAsync();

        Task SetFindPainterDisclaimerAcceptedAsync(bool isFindPainterDisclosureAgreementAccepted);
    }
}
