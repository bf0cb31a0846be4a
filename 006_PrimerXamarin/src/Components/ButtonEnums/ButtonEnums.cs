using System;
namespace Primer.Xamarin.Components.ButtonEnums
{
    /// <summary>
    /// Default is the first member, so an unset Size holds the zero value and reads as Default.
    /// </summary>
    public enum Size
    {
        Default,
        Small,
        FullWidth,
        // names used by the app's pages
        Large = Default,
        Medium = Default,
        OneHundredPercent = FullWidth
    }

    public enum State
    {
        Enabled,
        Disabled
    }

    public enum Style
    {
        TextOnly,
        TextIcon,
        IconOnly
    }

    public enum Variant
    {
        Default,
        Primary,
        Bare,
        Action,
        PrimaryInverse,
        // names used by the app's pages
        Secondary = Default,
        Tertiary = Bare,
        Ghost = Bare,
        Icon = Action
    }

    public enum IconPosition
    {
        Before,
        After,
        // names used by the app's pages
        Left = Before,
        Right = After
    }
}
