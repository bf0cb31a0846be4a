/*
 * Two enums: the NewMatch or History tab, and the three new-match features.
 */
namespace DRAREBEX.SYMETEC.MobileApp.ColorPoc.ViewModels
{
    public enum CurrentTab
    {
        NewMatch,
        History
    }

    public enum NewMatchFeatures
    {
        Pinterest,
        Instagram,
        Samples
    }
}
