/*
 * Returns the current parent window typed as object, so callers cast it to the platform window
 * type.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.DependencyServices
{
    public interface IParentWindowLocatorService
    {
        object GetCurrentParentWindow();
    }
}
