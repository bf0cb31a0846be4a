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
        Large,
        // names used by the app's pages
        Medium = Default,
        Jumbo = Large
    }

    public enum Behavior
    {
        Stacked,
        Inline,
        // names used by the app's pages
        Display = Stacked,
        Interactive = Inline,
        Action = Inline,
        ButtonWithCaptionUnder = Inline
    }

    public enum Variant
    {
        OneColor,
        TwoColor,
        ThreeColor,
        // names used by the app's pages
        Default = OneColor,
        Small = OneColor,
        Flat = OneColor,
        Pair3d = TwoColor,
        Quad = ThreeColor
    }
}
