/*
 * Shares an image described by a ShareImageHelper; the returned Task lets callers await
 * completion.
 */
using System.Threading.Tasks;
using DRAREBEX.SYMETEC.MobileApp.ColorPoc.Helpers;

namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces
{
    public interface IShareImage
    {
        Task Share(ShareImageHelper shareImageHelper);
    }
}
