namespace Primer.Xamarin.Components.HeadingEnums
{
    /// <summary>
    /// Values run from 0 to 6, so Size1 casts to 0 and Size7 to 6.
    /// </summary>
    public enum Size
    {
        Size1,
        Size2,
        Size3,
        Size4,
        Size5,
        Size6,
        Size7,
        // names used by the app's pages, by the style each size gets
        H1 = Size1,
        H2 = Size2,
        H3 = Size3,
        H4 = Size4,
        H5 = Size5,
        H6 = Size6,
        Headline = Size1,
        _24 = Size1,
        Subheading = Size2,
        Large = Size3,
        Medium = Size4,
        Small = Size5,
        Body = Size5
    }
}
