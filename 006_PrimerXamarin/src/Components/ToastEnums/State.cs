namespace Primer.Xamarin.Components.ToastEnums
{
    /// <summary>
    /// Same members in the same order as the messaging State, so both cast alike.
    /// </summary>
    public enum State
    {
        Neutral,
        Warning,
        Success,
        Error,
        // name used by the app's pages
        Destructive = Error
    }
}
