namespace Primer.Xamarin.Styles.Norbenex
{
    /// <summary>
    /// System icon text styles
    /// </summary>
    public partial class IconStyles : global::Xamarin.Forms.ResourceDictionary
    {
        /// <summary>
        /// Loads the XAML dictionary, including the merged colour and font dictionaries.
        /// </summary>
        public IconStyles()
        {
            // Must run before any style here is looked up.
            InitializeComponent();
        }
    }
}
