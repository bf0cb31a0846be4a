/*
 * Selectable item whose CurrentIcon has no setter, so implementations derive it.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.Interfaces
{
    public interface IIconChange
    {
        bool IsSelected { get; set; }

        string CurrentIcon { get; }
    }
}
