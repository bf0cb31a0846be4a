/*
 * Backs a XAML resource dictionary, loading its XAML-declared resources at construction.
 */
namespace Primer.Xamarin.Styles.Base{ 
	public partial class ComponentOverrides : global::Xamarin.Forms.ResourceDictionary {
		public ComponentOverrides () {
			InitializeComponent ();
		}
	}
}
