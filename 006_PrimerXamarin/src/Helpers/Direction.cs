namespace Primer.Xamarin.Helpers
{
    /// <summary>
    /// FromTop is the zero value and so the default direction.
    /// </summary>
    public enum Direction
    {
        FromTop,
        FromBottom,
        // name used by the app's pages
        Top = FromTop
    }
}
