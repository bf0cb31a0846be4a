/*
 * Resource dictionary whose resources are loaded from its paired XAML markup.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;


namespace Primer.Xamarin.Styles.Quavetia
{
    public partial class ComponentOverrides : global::Xamarin.Forms.ResourceDictionary
    {
        public ComponentOverrides ()
		{
			// Loads the XAML-defined resources; without this call the dictionary stays empty.
			InitializeComponent ();
		}
    }
}
