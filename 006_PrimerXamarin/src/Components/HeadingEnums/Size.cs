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
        Size7
    }
}
