namespace Primer.Xamarin.Components.ContentCardEnums
{
    /// <summary>
    /// Default is the zero value, so an unset size resolves to it.
    /// </summary>
    public enum Size
    {
        Default,
        Small,
        // name used by the app's pages
        Medium = Default
    }
}
