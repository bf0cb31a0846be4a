/*
 * Code-behind for a resource dictionary whose entries come from XAML.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Primer.Xamarin.Styles.Norbenex {
	public partial class ComponentOverrides : global::Xamarin.Forms.ResourceDictionary {
		
		public ComponentOverrides() {
			// Loads the XAML-declared resources; skipping this leaves the dictionary empty.
			this.InitializeComponent();
		}
	}
}
