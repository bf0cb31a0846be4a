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
        FullWidth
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
        Action
    }

    public enum IconPosition
    {
        Before,
        After
    }
}
