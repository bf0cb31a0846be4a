/*
 * Option sets for the messaging component's size, layout, status and icon placement, each a plain
 * enum with no alias names.
 */
namespace Primer.Xamarin.Components.MessagingEnums
{
    public enum Size
    {
        ExtraLarge,
        Large,
        Medium,
        Small
    }

    public enum Behavior
    {
        Stacked,
        Inline
    }

    public enum State
    {
        /// <summary>
        /// Neutral is 0, so it is a State field's default.
        /// </summary>
        Neutral,
        Warning,
        Success,
        Error
    }

    public enum IconPosition
    {
        Before,
        After
    }
}
