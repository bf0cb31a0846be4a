/*
 * Four tab kinds: Home is 0 and the default, and MyColors is 3.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public enum TabType
    {
        Home,
        Cart,
        Menu,
        MyColors
    }
}
