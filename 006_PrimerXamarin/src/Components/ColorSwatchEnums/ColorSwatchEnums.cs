namespace Primer.Xamarin.Components.ColorSwatchEnums
{
    /// <summary>
    /// Members are not in size order, and Default is zero rather than the smallest.
    /// </summary>
    public enum Size
    {
        Default,
        XSmall,
        Small,
        Large
    }

    public enum Behavior
    {
        Stacked,
        Inline
    }

    public enum Variant
    {
        OneColor,
        TwoColor,
        ThreeColor
    }
}
