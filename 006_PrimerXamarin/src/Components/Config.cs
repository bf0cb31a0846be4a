namespace Primer.Xamarin.Components
{
    /// <summary>
    /// Settings shared by the components. The app may replace the texts, for example with
    /// translated ones, before the components are created.
    /// </summary>
    public class Config
    {
        public static Config Instance { get; } = new Config();

        /// <summary>
        /// Appended to a required field's label to build its note, for example "Email is required".
        /// </summary>
        public string IsRequiredText { get; set; } = "is required";
    }
}
