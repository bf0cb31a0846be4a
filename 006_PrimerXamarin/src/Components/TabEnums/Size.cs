namespace Primer.Xamarin.Components.TabEnums
{
    /// <summary>
    /// Members are not in size order: Small casts to 1 and Large to 2.
    /// </summary>
    public enum Size
    {
        Default,
        Small,
        Large,
        // name used by the app's pages
        Medium = Default
    }
}
